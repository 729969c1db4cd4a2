/*
 * Wraps a Java track object through JNI, built from an id, an optional Android MediaFormat and an
 * audio flag. Callers then pass byte offsets, each with a MediaCodec.BufferInfo, to AddSample, and
 * they read IsAudio and the array from GetSyncSamples. All state lives in the Java object. Each
 * call is looked up in the static _members table by method name and JNI signature. Java objects
 * passed as arguments are kept alive until the call returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Fenritix.Lightcompressorlibrary.Video
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.fenritix.lightcompressorlibrary.video']/class[@name='Track']"
    [global::Android.Runtime.Register("com/fenritix/lightcompressorlibrary/video/Track", DoNotGenerateAcw = true)]
    public sealed class Track : global::Java.Lang.Object
    {
        /// <summary>
        /// Hides the base member of the same name and returns the Track class handle held by
        /// _members.
        /// </summary>
        internal static new IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Lets base-class plumbing resolve methods against the Track Java class.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }

        /// <summary>
        /// The same handle as class_ref, used as this type's boundary for base-class calls.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java object. The transfer value decides whether the wrapper takes over
        /// the given reference.
        /// </summary>
        internal Track(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>
        /// The name string must match the Java class exactly, or every member of Track fails.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/fenritix/lightcompressorlibrary/video/Track", typeof (Track));

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.fenritix.lightcompressorlibrary.video']/class[@name='Track']/constructor[@name='Track' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='android.media.MediaFormat'] and parameter[3][@type='boolean']]"
        [global::Android.Runtime.Register(".ctor", "(ILandroid/media/MediaFormat;Z)V", "")]
        public unsafe Track(int id, global::Android.Media.MediaFormat? format, bool audio) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // If a handle is already attached, no second Java object is created.
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                var __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue (id);
                // A null format is passed as a zero handle. Otherwise the wrapper's existing
                // handle is passed directly, with no new reference made.
                __args [1] = new JniArgumentValue ((object) format == null ? IntPtr.Zero : ((global::Java.Lang.Object) format).Handle);
                __args [2] = new JniArgumentValue (audio);
                var __r = _members.InstanceMethods.StartCreateInstance ("(ILandroid/media/MediaFormat;Z)V", GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                // The handle is bound to this instance before FinishCreateInstance runs with the
                // same signature and arguments.
                _members.InstanceMethods.FinishCreateInstance ("(ILandroid/media/MediaFormat;Z)V", this, __args);
            }
            finally
            {
                // Keeps format reachable until the call ends. Otherwise the wrapper could be
                // collected, and its Java reference freed, while Java still uses the raw handle
                // taken above.
                global::System.GC.KeepAlive (format);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.fenritix.lightcompressorlibrary.video']/class[@name='Track']/method[@name='isAudio' and count(parameter)=0]"
        public unsafe bool IsAudio {
            // Ties this getter to the Java method isAudio, which returns a boolean.
            [global::Android.Runtime.Register("isAudio", "()Z", "")]
            get {
                const string __id = "isAudio.()Z";
                return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.fenritix.lightcompressorlibrary.video']/class[@name='Track']/method[@name='addSample' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='android.media.MediaCodec.BufferInfo']]"
        [global::Android.Runtime.Register("addSample", "(JLandroid/media/MediaCodec$BufferInfo;)V", "")]
        public unsafe void AddSample(long offset, global::Android.Media.MediaCodec.BufferInfo? bufferInfo)
        {
            const string __id = "addSample.(JLandroid/media/MediaCodec$BufferInfo;)V";
            try
            {
                var __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (offset);
                // Passes a zero handle for a null bufferInfo, and otherwise the handle the wrapper
                // already holds.
                __args [1] = new JniArgumentValue ((object) bufferInfo == null ? IntPtr.Zero : ((global::Java.Lang.Object) bufferInfo).Handle);
                // The offset is passed through as a 64-bit value with no checks on this side.
                _members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
            }
            finally
            {
                // Keeps bufferInfo reachable for the same reason as format in the constructor.
                global::System.GC.KeepAlive (bufferInfo);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.fenritix.lightcompressorlibrary.video']/class[@name='Track']/method[@name='getSyncSamples' and count(parameter)=0]"
        [global::Android.Runtime.Register("getSyncSamples", "()[J", "")]
        public unsafe long[] GetSyncSamples()
        {
            const string __id = "getSyncSamples.()[J";
            // The Java long[] comes back as a local reference. GetArray copies it into a new
            // managed long[] and, because of TransferLocalRef, releases the reference. Changes to
            // the returned array therefore do not reach the Java object.
            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
            return (long[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (long));
        }
    }
}
