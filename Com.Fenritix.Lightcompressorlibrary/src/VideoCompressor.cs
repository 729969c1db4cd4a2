/*
 * Wraps the Java VideoCompressor object, which also serves as a Kotlin coroutine scope, so .NET
 * code can start and cancel compression. Instance reads the Java INSTANCE static field, and
 * CoroutineContext asks that object for its coroutine context. Both Start overloads are static
 * calls that marshal a context, a URI list, an output path, a listener and a configuration into
 * JNI arguments; the second also passes an isStreamable flag, and Cancel takes no arguments. Each
 * Start turns the list and string into local references, calls Java, then frees them and keeps the
 * managed arguments alive in a finally block.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Fenritix.Lightcompressorlibrary {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.fenritix.lightcompressorlibrary']/class[@name='VideoCompressor']"
	[global::Android.Runtime.Register ("com/fenritix/lightcompressorlibrary/VideoCompressor", DoNotGenerateAcw=true)]
	public sealed class VideoCompressor : global::Java.Lang.Object, global::Kotlinx.Coroutines.ICoroutineScope {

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
		/// Member table for the Java class; every static and instance call below resolves its field
		/// or method through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/fenritix/lightcompressorlibrary/VideoCompressor", typeof (global::Com.Fenritix.Lightcompressorlibrary.VideoCompressor));
		/// <summary>
		/// Used when wrapping a Java reference that already exists, as GetObject does for Instance.
		/// </summary>
		internal VideoCompressor (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {} // Metadata.xml XPath field reference: path="/api/package[@name='com.fenritix.lightcompressorlibrary']/class[@name='VideoCompressor']/field[@name='INSTANCE']"

		[global::Android.Runtime.Register ("INSTANCE")]
		public static global::Com.Fenritix.Lightcompressorlibrary.VideoCompressor Instance {
			get {
				// The field ID is the name plus its JNI type, here INSTANCE of type
				// VideoCompressor; GetObject wraps the value and takes over its local reference.
				const string __id = "INSTANCE.Lcom/fenritix/lightcompressorlibrary/VideoCompressor;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return GetObject<global::Com.Fenritix.Lightcompressorlibrary.VideoCompressor> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe global::Kotlin.Coroutines.ICoroutineContext CoroutineContext {
			[global::Android.Runtime.Register ("getCoroutineContext", "()Lkotlin/coroutines/CoroutineContext;", "")]
			get {
				const string __id = "getCoroutineContext.()Lkotlin/coroutines/CoroutineContext;";
				// The result is wrapped as the ICoroutineContext interface, with TransferLocalRef
				// handing the local reference to that wrapper.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Kotlin.Coroutines.ICoroutineContext> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("cancel", "()V", "")]
		public static unsafe void Cancel () {
			const string __id = "cancel.()V";
			// Null argument pointer, matching the empty "()V" signature.
			_members.StaticMethods.InvokeVoidMethod (__id, null);
		}

		[global::Android.Runtime.Register ("start", "(Landroid/content/Context;Ljava/util/List;Ljava/lang/String;Lcom/fenritix/lightcompressorlibrary/CompressionListener;Lcom/fenritix/lightcompressorlibrary/config/Configuration;)V", "")]
		public static unsafe void Start (global::Android.Content.Context? context, global::System.Collections.Generic.IList<global::Android.Net.Uri?>? uris, string? saveAt, global::Com.Fenritix.Lightcompressorlibrary.ICompressionListener? listener, global::Com.Fenritix.Lightcompressorlibrary.Config.Configuration? configureWith)
		{
			// Copies the managed list into a new Java list and returns a local reference that the
			// finally block must delete; saveAt likewise becomes a new Java string.
			IntPtr native_uris = JavaList<global::Android.Net.Uri>.ToLocalJniHandle (uris);
			IntPtr native_saveAt = JNIEnv.NewString (saveAt);
			try {
				// Slots follow the signature order: 0 Context, 1 List, 2 String, 3
				// CompressionListener, 4 Configuration. Putting values in a different order would
				// hand Java the wrong types. Null objects are sent as IntPtr.Zero.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_uris);
				__args [2] = new JniArgumentValue (native_saveAt);
				__args [3] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				__args [4] = new JniArgumentValue (configureWith == null ? IntPtr.Zero : ((global::Java.Lang.Object) configureWith).Handle);
				const string __id = "start.(Landroid/content/Context;Ljava/util/List;Ljava/lang/String;Lcom/fenritix/lightcompressorlibrary/CompressionListener;Lcom/fenritix/lightcompressorlibrary/config/Configuration;)V";
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// Local references are freed even when the Java call throws, since the JNI local
				// reference table has a limited size.
				JNIEnv.DeleteLocalRef (native_uris);
				JNIEnv.DeleteLocalRef (native_saveAt);
				// Keeps the managed wrappers reachable until after the call so their Java handles
				// stay valid while Java runs.
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (uris);
				global::System.GC.KeepAlive (listener);
				global::System.GC.KeepAlive (configureWith);
			}
		}

		/// <summary>
		/// Same as the five-argument Start with a Java boolean (Z) added after the URI list.
		/// </summary>
		[global::Android.Runtime.Register ("start", "(Landroid/content/Context;Ljava/util/List;ZLjava/lang/String;Lcom/fenritix/lightcompressorlibrary/CompressionListener;Lcom/fenritix/lightcompressorlibrary/config/Configuration;)V", "")]
		public static unsafe void Start (global::Android.Content.Context? context, global::System.Collections.Generic.IList<global::Android.Net.Uri?>? uris, bool isStreamable, string? saveAt, global::Com.Fenritix.Lightcompressorlibrary.ICompressionListener? listener, global::Com.Fenritix.Lightcompressorlibrary.Config.Configuration? configureWith)
		{
			IntPtr native_uris = JavaList<global::Android.Net.Uri>.ToLocalJniHandle (uris);
			IntPtr native_saveAt = JNIEnv.NewString (saveAt);
			try {
				// Six slots: isStreamable takes index 2, moving saveAt to 3, listener to 4 and
				// configuration to 5, in line with the signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_uris);
				__args [2] = new JniArgumentValue (isStreamable);
				__args [3] = new JniArgumentValue (native_saveAt);
				__args [4] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				__args [5] = new JniArgumentValue (configureWith == null ? IntPtr.Zero : ((global::Java.Lang.Object) configureWith).Handle);
				const string __id = "start.(Landroid/content/Context;Ljava/util/List;ZLjava/lang/String;Lcom/fenritix/lightcompressorlibrary/CompressionListener;Lcom/fenritix/lightcompressorlibrary/config/Configuration;)V";
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// Same cleanup as the other overload: the two local references are deleted and the
				// four managed arguments kept alive past the call.
				JNIEnv.DeleteLocalRef (native_uris);
				JNIEnv.DeleteLocalRef (native_saveAt);
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (uris);
				global::System.GC.KeepAlive (listener);
				global::System.GC.KeepAlive (configureWith);
			}
		}

	}
}
