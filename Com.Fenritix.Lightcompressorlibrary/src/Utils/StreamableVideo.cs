/*
 * Wraps the Java class com/fenritix/lightcompressorlibrary/utils/StreamableVideo, which publishes
 * an object in its static INSTANCE field. Instance reads that field and wraps the result. Start is
 * then called on that object, passing two File handles over JNI and returning the Java boolean.
 * Field and method lookups all go through the shared static _members table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Fenritix.Lightcompressorlibrary.Utils {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.fenritix.lightcompressorlibrary.utils']/class[@name='StreamableVideo']"
	[global::Android.Runtime.Register ("com/fenritix/lightcompressorlibrary/utils/StreamableVideo", DoNotGenerateAcw=true)]
	public sealed partial class StreamableVideo : global::Java.Lang.Object {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.fenritix.lightcompressorlibrary.utils']/class[@name='StreamableVideo']/field[@name='INSTANCE']"
		[Register ("INSTANCE")]
		public static global::Com.Fenritix.Lightcompressorlibrary.Utils.StreamableVideo Instance {
			get {
				// The key joins the field name with its JNI type descriptor, the StreamableVideo
				// object type.
				const string __id = "INSTANCE.Lcom/fenritix/lightcompressorlibrary/utils/StreamableVideo;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// TransferLocalRef hands the local reference from the field read to the wrapper,
				// which then owns and releases it. Each read of Instance reads the Java field
				// again.
				return global::Java.Lang.Object.GetObject<global::Com.Fenritix.Lightcompressorlibrary.Utils.StreamableVideo> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The constructor is internal, so outside this assembly Instance is the way to get an
		/// object to call Start on.
		/// </summary>
		internal StreamableVideo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}


		/// <summary>
		/// Created once per type, with the JNI class name and managed type that every lookup in
		/// this class relies on.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =
			new XAPeerMembers ("com/fenritix/lightcompressorlibrary/utils/StreamableVideo", typeof (StreamableVideo));


		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenritix.lightcompressorlibrary.utils']/class[@name='StreamableVideo']/method[@name='start' and count(parameter)=2 and parameter[1][@type='java.io.File'] and parameter[2][@type='java.io.File']]"
		[Register ("start", "(Ljava/io/File;Ljava/io/File;)Z", "")]
		public unsafe bool Start (global::Java.IO.File? @in, global::Java.IO.File? @out)
		{
			// This is an instance method with two java.io.File parameters that returns a Java
			// boolean (Z).
			const string __id = "start.(Ljava/io/File;Ljava/io/File;)Z";
			try {

				var __args = stackalloc JniArgumentValue [2];
				// A null File is sent as a zero handle, which JNI passes as Java null; how start
				// treats null is left to the Java method.
				__args [0] = new JniArgumentValue ((@in == null) ? IntPtr.Zero : ((global::Java.Lang.Object) @in).Handle);
				__args [1] = new JniArgumentValue ((@out == null) ? IntPtr.Zero : ((global::Java.Lang.Object) @out).Handle);
				// The nonvirtual call runs the start declared on this Java class against this
				// object's handle.
				var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Keeps both File wrappers alive up to here, so their handles stay valid for the
				// whole call even if the caller no longer holds them.
				global::System.GC.KeepAlive (@in);
				global::System.GC.KeepAlive (@out);
			}
		}

	}
}
