/*
 * Wraps a Java singleton that compresses video. Instance reads the Java INSTANCE static field on
 * each access. Running reads and writes a flag through the Java getter and setter. CompressVideo
 * packs eight arguments, in JNI signature order, into a call to a Kotlin suspend function. Its
 * final Continuation parameter carries the coroutine callback. Under Kotlin's coroutine
 * convention, its Object return is either the result or a marker meaning the work suspended and
 * will finish through that continuation. Every call resolves through _members, which is bound to
 * the Java class name.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Fenritix.Lightcompressorlibrary.Compressor {
    [Android.Runtime.RegisterAttribute("com/fenritix/lightcompressorlibrary/compressor/Compressor", DoNotGenerateAcw=true)]
    public sealed class Compressor : Java.Lang.Object {
        /// <summary>
        /// Holds the per-class table through which INSTANCE, isRunning, setRunning and
        /// compressVideo are all resolved, keyed by the Java class path.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/fenritix/lightcompressorlibrary/compressor/Compressor", typeof (Compressor));

        [Android.Runtime.RegisterAttribute ("INSTANCE")]
        public static global::Com.Fenritix.Lightcompressorlibrary.Compressor.Compressor Instance {
            // Reads the INSTANCE static field on each access and does not cache it. The ! assumes
            // the Java field is non-null but does not check it.
            get { return global::Java.Lang.Object.GetObject<global::Com.Fenritix.Lightcompressorlibrary.Compressor.Compressor>(_members.StaticFields.GetObjectValue ("INSTANCE.Lcom/fenritix/lightcompressorlibrary/compressor/Compressor;").Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef)!; }
        }

        /// <summary>
        /// Returns the JNI handle of the Java class; new hides the inherited member with the same
        /// name.
        /// </summary>
        internal static new nint class_ref {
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
        protected override nint ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// The internal constructor wraps an existing Java reference, so managed code reaches the
        /// object through Instance.
        /// </summary>
        internal Compressor (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

        public unsafe bool Running {
            [Android.Runtime.RegisterAttribute ("isRunning", "()Z", "")]
            get {
                const string __id = "isRunning.()Z";
                // The nonvirtual call invokes the Java isRunning method declared on this class
                // directly, with no arguments.
                return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
            }
            [Android.Runtime.RegisterAttribute ("setRunning", "(Z)V", "")]
            set {
                const string __id = "setRunning.(Z)V";
                // One stack slot carries the bool, matching the (Z)V signature of setRunning.
                var __a = stackalloc global::Java.Interop.JniArgumentValue [1];
                __a [0] = new global::Java.Interop.JniArgumentValue (value);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __a);
            }
        }

        [Android.Runtime.RegisterAttribute ("compressVideo", "(ILandroid/content/Context;Landroid/net/Uri;Ljava/lang/String;Ljava/lang/String;Lcom/fenritix/lightcompressorlibrary/config/Configuration;Lcom/fenritix/lightcompressorlibrary/CompressionProgressListener;Lkotlin/coroutines/Continuation;)Ljava/lang/Object;", "")]
        public unsafe global::Java.Lang.Object? CompressVideo (int index, global::Android.Content.Context? context, global::Android.Net.Uri? srcUri, string destination, string streamableFile, global::Com.Fenritix.Lightcompressorlibrary.Config.Configuration? configuration, global::Com.Fenritix.Lightcompressorlibrary.ICompressionProgressListener? listener, global::Kotlin.Coroutines.IContinuation? _completion)
        {
            const string __id = "compressVideo.(ILandroid/content/Context;Landroid/net/Uri;Ljava/lang/String;Ljava/lang/String;Lcom/fenritix/lightcompressorlibrary/config/Configuration;Lcom/fenritix/lightcompressorlibrary/CompressionProgressListener;Lkotlin/coroutines/Continuation;)Ljava/lang/Object;";
            // Both strings become JNI local references before the try block, so the finally block
            // frees them even when the call throws.
            IntPtr native_destination = global::Android.Runtime.JNIEnv.NewString (destination);
            IntPtr native_streamableFile = global::Android.Runtime.JNIEnv.NewString (streamableFile);
            try {
                // There are eight slots, one per parameter in the exact order of the JNI
                // signature. Reordering them would pass values to the wrong Java parameters.
                var __a = stackalloc global::Java.Interop.JniArgumentValue [8];
                __a [0] = new global::Java.Interop.JniArgumentValue (index);
                // A null managed argument is sent as a null Java reference (IntPtr.Zero); the Java
                // side decides how to handle it.
                __a [1] = new global::Java.Interop.JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                __a [2] = new global::Java.Interop.JniArgumentValue (srcUri == null ? IntPtr.Zero : ((global::Java.Lang.Object) srcUri).Handle);
                __a [3] = new global::Java.Interop.JniArgumentValue (native_destination);
                __a [4] = new global::Java.Interop.JniArgumentValue (native_streamableFile);
                __a [5] = new global::Java.Interop.JniArgumentValue (configuration == null ? IntPtr.Zero : configuration.Handle);
                __a [6] = new global::Java.Interop.JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
                // The continuation is passed like any other object; the Java call uses it to
                // resume the caller after a suspension.
                __a [7] = new global::Java.Interop.JniArgumentValue (_completion == null ? IntPtr.Zero : ((global::Java.Lang.Object) _completion).Handle);
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __a);
                // The result may be null, and it may be the coroutine suspension marker instead of
                // the result value.
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_destination);
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_streamableFile);
                // The KeepAlive calls keep the managed wrappers reachable until the Java call
                // returns. Without them, a garbage collection during the call could release
                // handles already copied into the argument buffer.
                global::System.GC.KeepAlive (context);
                global::System.GC.KeepAlive (srcUri);
                global::System.GC.KeepAlive (configuration);
                global::System.GC.KeepAlive (listener);
                global::System.GC.KeepAlive (_completion);
            }
        }
    }
}
