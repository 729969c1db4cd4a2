/*
 * Exposes a Java Mdat object to .NET by forwarding each member through JNI to the Java method
 * named in its signature string. Every call resolves its class and method through the shared
 * _members table. Offset and Size read Java longs, Type reads a Java string, and GetBox passes a
 * writable byte channel to the Java side. A wrapper either adopts an existing Java reference or,
 * through the parameterless constructor, creates a new Java object and binds to it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Fenritix.Lightcompressorlibrary.Video {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.fenritix.lightcompressorlibrary.video']/class[@name='Mdat']"
	[global::Android.Runtime.Register ("com/fenritix/lightcompressorlibrary/video/Mdat", DoNotGenerateAcw=true)]
	public sealed class Mdat : global::Java.Lang.Object {

		/// <summary>
		/// Raw JNI class handle taken from the peer type held by _members, for code in the assembly
		/// that needs the Java class reference itself.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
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
		/// Per-type table pairing the Java class name with this managed type; every member below
		/// looks its method up here, so the name must match the Java class exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/fenritix/lightcompressorlibrary/video/Mdat", typeof (global::Com.Fenritix.Lightcompressorlibrary.Video.Mdat));
		/// <summary>
		/// Wraps an existing Java reference; transfer decides whether this wrapper takes over,
		/// copies or leaves that JNI reference.
		/// </summary>
		internal Mdat (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {} // Metadata.xml XPath constructor reference: path="/api/package[@name='com.fenritix.lightcompressorlibrary.video']/class[@name='Mdat']/constructor[@name='Mdat' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe Mdat () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java object is already bound before this body runs, no second one is created.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			try {
				// StartCreateInstance runs the Java no-argument constructor "()V", SetHandle
				// adopts the returned local reference as this wrapper's handle, and only then may
				// FinishCreateInstance complete the pairing.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}

		public unsafe long Offset {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.fenritix.lightcompressorlibrary.video']/class[@name='Mdat']/method[@name='getOffset' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getOffset", "()J", "")]
			get {
				const string __id = "getOffset.()J";
				// "J" in the signature is a Java long, returned directly as a C# long.
				return _members.InstanceMethods.InvokeAbstractInt64Method (__id, this, null);
			}
		}

		public unsafe long Size {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.fenritix.lightcompressorlibrary.video']/class[@name='Mdat']/method[@name='getSize' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getSize", "()J", "")]
			get {
				const string __id = "getSize.()J";
				return _members.InstanceMethods.InvokeAbstractInt64Method (__id, this, null);
			}
		}

		public unsafe string Type {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.fenritix.lightcompressorlibrary.video']/class[@name='Mdat']/method[@name='getType' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getType", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getType.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// TransferLocalRef lets GetString release the local reference once the characters
				// are copied into a .NET string.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenritix.lightcompressorlibrary.video']/class[@name='Mdat']/method[@name='getBox' and count(parameter)=1 and parameter[1][@type='java.nio.channels.WritableByteChannel']]"
		[global::Android.Runtime.Register ("getBox", "(Ljava/nio/channels/WritableByteChannel;)V", "")]
		public unsafe void GetBox (global::Java.Nio.Channels.IWritableByteChannel? writableByteChannel)
		{
			const string __id = "getBox.(Ljava/nio/channels/WritableByteChannel;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null channel is sent as IntPtr.Zero, a null Java reference; any other value is
				// cast to Java.Lang.Object to reach its handle.
				__args [0] = new JniArgumentValue (writableByteChannel == null ? IntPtr.Zero : ((global::Java.Lang.Object) writableByteChannel).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Keeps the managed channel wrapper reachable until the Java call returns, so its
				// handle stays valid during the call.
				global::System.GC.KeepAlive (writableByteChannel);
			}
		}

	}
}
