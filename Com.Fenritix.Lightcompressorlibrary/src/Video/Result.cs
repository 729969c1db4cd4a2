/*
 * Wraps a Java result object through JNI so that managed code can create one from five values and
 * read them back. The five values are an index, a success flag, an optional failure message, a
 * size and an optional path. Every member goes through the shared static _members table, which
 * finds the Java class by its slash-separated name and looks up each method by the
 * name-and-signature string held in __id. Reads and Copy are called nonvirtually on this
 * instance's handle. Strings cross into Java as local references that are created before the call
 * and deleted afterwards, in a finally block.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Fenritix.Lightcompressorlibrary.Video
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.fenritix.lightcompressorlibrary.video']/class[@name='Result']"
    [global::Android.Runtime.Register("com/fenritix/lightcompressorlibrary/video/Result", DoNotGenerateAcw = true)]
    public sealed class Result : global::Java.Lang.Object
    {
        /// <summary>
        /// Gives the Java class handle held by _members. The new modifier hides the base member of
        /// the same name, so code in this assembly that asks Result for its class gets the Result
        /// class rather than the base one.
        /// </summary>
        internal static new IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Hands the runtime this type's member table, so that base-class plumbing resolves methods
        /// against the Result Java class.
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
        /// Reports the same class handle as class_ref, so base-class calls made through this
        /// wrapper treat Result as the boundary of the type.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Managed type paired with that Java class, which is Result itself as passed to
        /// XAPeerMembers below.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps a Java object that already exists. The transfer value says what happens to the
        /// given reference; for example, TransferLocalRef makes the wrapper take over a local
        /// reference.
        /// </summary>
        internal Result(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>
        /// Built once for the type. The name string must match the Java class exactly, or class_ref
        /// and every method call on Result fail.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/fenritix/lightcompressorlibrary/video/Result", typeof (Result));

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.fenritix.lightcompressorlibrary.video']/class[@name='Result']/constructor[@name='Result' and count(parameter)=5 and parameter[1][@type='int'] and parameter[2][@type='boolean'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='long'] and parameter[5][@type='java.lang.String']]"
        [global::Android.Runtime.Register(".ctor", "(IZLjava/lang/String;JLjava/lang/String;)V", "")]
        public unsafe Result(int index, bool success, string? failureMessage, long size, string? path) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // If this instance already has a handle, no second Java object is created, so an
            // instance is never bound to two Java objects.
            if (Handle != IntPtr.Zero)
                return;

            // Both strings become JNI local references before the try block, so the finally block
            // can release them whether construction succeeds or throws.
            var native_failureMessage = JNIEnv.NewString (failureMessage);
            var native_path = JNIEnv.NewString (path);
            // The signature reads int, boolean, String, long, String and returns void. The order
            // of __args below must match it slot for slot.
            const string __id = "(IZLjava/lang/String;JLjava/lang/String;)V";
            try
            {
                // Five slots on the stack, filled in signature order: the index, the flag, the
                // message reference, the size, then the path reference.
                var __args = stackalloc JniArgumentValue [5];
                __args [0] = new JniArgumentValue (index);
                __args [1] = new JniArgumentValue (success);
                __args [2] = new JniArgumentValue (native_failureMessage);
                __args [3] = new JniArgumentValue (size);
                __args [4] = new JniArgumentValue (native_path);
                // Creates the Java object for GetType(). SetHandle then binds the returned local
                // reference to this instance before FinishCreateInstance runs with the same
                // signature and arguments.
                var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
            }
            finally
            {
                // The temporary string references are needed only for the duration of the call, so
                // they are deleted here even if construction threw.
                JNIEnv.DeleteLocalRef (native_failureMessage);
                JNIEnv.DeleteLocalRef (native_path);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.fenritix.lightcompressorlibrary.video']/class[@name='Result']/method[@name='getFailureMessage' and count(parameter)=0]"
        public unsafe string? FailureMessage {
            // Ties this getter to the Java method getFailureMessage, which takes nothing and
            // returns a String.
            [global::Android.Runtime.Register("getFailureMessage", "()Ljava/lang/String;", "")]
            get {
                const string __id = "getFailureMessage.()Ljava/lang/String;";
                // The String arrives as a local reference. GetString with TransferLocalRef reads
                // it into a managed string and releases the reference, so repeated reads do not
                // pile up references.
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.fenritix.lightcompressorlibrary.video']/class[@name='Result']/method[@name='getIndex' and count(parameter)=0]"
        public unsafe int Index {
            [global::Android.Runtime.Register("getIndex", "()I", "")]
            get {
                const string __id = "getIndex.()I";
                // Nothing is cached on the managed side, so every read of Index makes a fresh call
                // into Java.
                return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.fenritix.lightcompressorlibrary.video']/class[@name='Result']/method[@name='getPath' and count(parameter)=0]"
        public unsafe string? Path {
            [global::Android.Runtime.Register("getPath", "()Ljava/lang/String;", "")]
            get {
                const string __id = "getPath.()Ljava/lang/String;";
                // Uses the same read-and-release pattern as FailureMessage.
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.fenritix.lightcompressorlibrary.video']/class[@name='Result']/method[@name='getSize' and count(parameter)=0]"
        public unsafe long Size {
            [global::Android.Runtime.Register("getSize", "()J", "")]
            get {
                const string __id = "getSize.()J";
                // The Java long maps directly to the C# long, so any 64-bit value is returned
                // unchanged, negatives included.
                return _members.InstanceMethods.InvokeNonvirtualInt64Method (__id, this, null);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.fenritix.lightcompressorlibrary.video']/class[@name='Result']/method[@name='getSuccess' and count(parameter)=0]"
        public unsafe bool Success {
            [global::Android.Runtime.Register("getSuccess", "()Z", "")]
            get {
                const string __id = "getSuccess.()Z";
                // The Java boolean maps directly to a C# bool.
                return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.fenritix.lightcompressorlibrary.video']/class[@name='Result']/method[@name='component1' and count(parameter)=0]"
        [global::Android.Runtime.Register("component1", "()I", "")]
        public unsafe int Component1()
        {
            // Calls component1, whose signature returns an int. This wrapper itself does not link
            // it to Index.
            const string __id = "component1.()I";
            return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.fenritix.lightcompressorlibrary.video']/class[@name='Result']/method[@name='component2' and count(parameter)=0]"
        [global::Android.Runtime.Register("component2", "()Z", "")]
        public unsafe bool Component2()
        {
            const string __id = "component2.()Z";
            return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.fenritix.lightcompressorlibrary.video']/class[@name='Result']/method[@name='component3' and count(parameter)=0]"
        [global::Android.Runtime.Register("component3", "()Ljava/lang/String;", "")]
        public unsafe string? Component3()
        {
            // Reads a String through the same local-reference pattern as the String properties.
            const string __id = "component3.()Ljava/lang/String;";
            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
            return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.fenritix.lightcompressorlibrary.video']/class[@name='Result']/method[@name='component4' and count(parameter)=0]"
        [global::Android.Runtime.Register("component4", "()J", "")]
        public unsafe long Component4()
        {
            const string __id = "component4.()J";
            return _members.InstanceMethods.InvokeNonvirtualInt64Method (__id, this, null);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.fenritix.lightcompressorlibrary.video']/class[@name='Result']/method[@name='component5' and count(parameter)=0]"
        [global::Android.Runtime.Register("component5", "()Ljava/lang/String;", "")]
        public unsafe string? Component5()
        {
            const string __id = "component5.()Ljava/lang/String;";
            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
            return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.fenritix.lightcompressorlibrary.video']/class[@name='Result']/method[@name='copy' and count(parameter)=5 and parameter[1][@type='int'] and parameter[2][@type='boolean'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='long'] and parameter[5][@type='java.lang.String']]"
        [global::Android.Runtime.Register("copy", "(IZLjava/lang/String;JLjava/lang/String;)Lcom/fenritix/lightcompressorlibrary/video/Result;", "")]
        public unsafe global::Com.Fenritix.Lightcompressorlibrary.Video.Result? Copy(int index, bool success, string? failureMessage, long size, string? path)
        {
            // Asks the Java object for another Result built from the five given values. The
            // strings are converted first and released in the finally block, as in the
            // constructor.
            var native_failureMessage = JNIEnv.NewString (failureMessage);
            var native_path = JNIEnv.NewString (path);
            const string __id = "copy.(IZLjava/lang/String;JLjava/lang/String;)Lcom/fenritix/lightcompressorlibrary/video/Result;";
            try
            {
                var __args = stackalloc JniArgumentValue [5];
                __args [0] = new JniArgumentValue (index);
                __args [1] = new JniArgumentValue (success);
                __args [2] = new JniArgumentValue (native_failureMessage);
                __args [3] = new JniArgumentValue (size);
                __args [4] = new JniArgumentValue (native_path);
                // The call returns a local reference. GetObject with TransferLocalRef wraps it as
                // a Result and takes ownership of that reference.
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Fenritix.Lightcompressorlibrary.Video.Result> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // The argument references are released whether or not the call threw.
                JNIEnv.DeleteLocalRef (native_failureMessage);
                JNIEnv.DeleteLocalRef (native_path);
            }
        }
    }
}
