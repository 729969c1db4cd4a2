/*
 * Exposes the constants of a Java enum class to C# as a sealed wrapper type. Each constant
 * property reads one named static field of the Java class through the shared _members lookup and
 * wraps the reference it returns, so every access makes a JNI call and nothing is cached on the C#
 * side. ValueOf and Values forward to the enum's own static methods. ValueOf turns its argument
 * into a temporary Java string and frees it after the call. The peer-member and threshold
 * overrides all read the same _members instance, which ties this wrapper to the Java class name
 * given when it was built.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Fenritix.Lightcompressorlibrary {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.fenritix.lightcompressorlibrary']/class[@name='VideoQuality']"
	[global::Android.Runtime.Register ("com/fenritix/lightcompressorlibrary/VideoQuality", DoNotGenerateAcw=true)]
	public sealed partial class VideoQuality : global::Java.Lang.Enum {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.fenritix.lightcompressorlibrary']/class[@name='VideoQuality']/field[@name='HIGH']"
		[global::Android.Runtime.Register ("HIGH")]
		public static global::Com.Fenritix.Lightcompressorlibrary.VideoQuality High {
			get {
				// The lookup key joins the Java field name and its JNI type signature, separated
				// by a dot, and the field is resolved by both parts. If either part stops matching
				// the Java class, the lookup fails at runtime, not at build time.
				const string __id = "HIGH.Lcom/fenritix/lightcompressorlibrary/VideoQuality;";
				// GetObjectValue hands back a local reference to the Java constant, and it is read
				// again on every property access.
				var __v = _members.StaticFields.GetObjectValue (__id);
				// TransferLocalRef gives ownership of that local reference to GetObject, so
				// nothing here deletes it. The trailing ! only silences the nullable warning and
				// does no null check.
				return global::Java.Lang.Object.GetObject<global::Com.Fenritix.Lightcompressorlibrary.VideoQuality> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.fenritix.lightcompressorlibrary']/class[@name='VideoQuality']/field[@name='LOW']"
		[global::Android.Runtime.Register ("LOW")]
		public static global::Com.Fenritix.Lightcompressorlibrary.VideoQuality Low {
			get {
				// This getter follows the same pattern as High; only the field name in the key
				// differs, and the same holds for Medium, VeryHigh and VeryLow.
				const string __id = "LOW.Lcom/fenritix/lightcompressorlibrary/VideoQuality;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Fenritix.Lightcompressorlibrary.VideoQuality> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.fenritix.lightcompressorlibrary']/class[@name='VideoQuality']/field[@name='MEDIUM']"
		[global::Android.Runtime.Register ("MEDIUM")]
		public static global::Com.Fenritix.Lightcompressorlibrary.VideoQuality Medium {
			get {
				const string __id = "MEDIUM.Lcom/fenritix/lightcompressorlibrary/VideoQuality;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Fenritix.Lightcompressorlibrary.VideoQuality> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.fenritix.lightcompressorlibrary']/class[@name='VideoQuality']/field[@name='VERY_HIGH']"
		[global::Android.Runtime.Register ("VERY_HIGH")]
		public static global::Com.Fenritix.Lightcompressorlibrary.VideoQuality VeryHigh {
			get {
				const string __id = "VERY_HIGH.Lcom/fenritix/lightcompressorlibrary/VideoQuality;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Fenritix.Lightcompressorlibrary.VideoQuality> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.fenritix.lightcompressorlibrary']/class[@name='VideoQuality']/field[@name='VERY_LOW']"
		[global::Android.Runtime.Register ("VERY_LOW")]
		public static global::Com.Fenritix.Lightcompressorlibrary.VideoQuality VeryLow {
			get {
				const string __id = "VERY_LOW.Lcom/fenritix/lightcompressorlibrary/VideoQuality;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Fenritix.Lightcompressorlibrary.VideoQuality> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Holds the single per-class table through which every field and method lookup in this
		/// type is resolved. The Java class name string must match the Java class exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/fenritix/lightcompressorlibrary/VideoQuality", typeof (VideoQuality));

		/// <summary>
		/// Gives other code in the assembly the JNI handle of the Java class. new hides the
		/// inherited member of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returning the shared _members makes the base Java.Lang.Object machinery resolve
			// members against this Java class and not a base class.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Uses the same class handle as class_ref, so the base type can tell this exact Java
			// class from subclasses.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// This is the managed type registered with _members, which is VideoQuality.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer says whether this wrapper takes ownership of
		/// it. This is the only constructor, and it is internal, so C# code obtains instances
		/// through the properties, ValueOf or Values.
		/// </summary>
		internal VideoQuality (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenritix.lightcompressorlibrary']/class[@name='VideoQuality']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/fenritix/lightcompressorlibrary/VideoQuality;", "")]
		public static unsafe global::Com.Fenritix.Lightcompressorlibrary.VideoQuality? ValueOf (string? value)
		{
			// The key pairs the method name with its JNI signature: one String in, one
			// VideoQuality out.
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/fenritix/lightcompressorlibrary/VideoQuality;";
			// Creates a JNI local reference for the name before the try block, so the finally
			// block can always release it.
			IntPtr native_value = JNIEnv.NewString (value);
			try {
				// The one-slot stack buffer matches the single parameter of valueOf and only lives
				// for this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Unlike the properties, this result is not forced non-null, so callers must
				// handle null.
				return global::Java.Lang.Object.GetObject<global::Com.Fenritix.Lightcompressorlibrary.VideoQuality> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs even if the Java call throws, so the temporary string reference is always
				// released.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenritix.lightcompressorlibrary']/class[@name='VideoQuality']/method[@name='values' and count(parameter)=0]"
		[global::Android.Runtime.Register ("values", "()[Lcom/fenritix/lightcompressorlibrary/VideoQuality;", "")]
		public static unsafe global::Com.Fenritix.Lightcompressorlibrary.VideoQuality[]? Values ()
		{
			const string __id = "values.()[Lcom/fenritix/lightcompressorlibrary/VideoQuality;";
			// null is passed for the arguments because values takes none.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// GetArray builds a managed array of wrappers from the returned Java array and takes
			// over its local reference.
			return (global::Com.Fenritix.Lightcompressorlibrary.VideoQuality[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Fenritix.Lightcompressorlibrary.VideoQuality));
		}

	}
}
