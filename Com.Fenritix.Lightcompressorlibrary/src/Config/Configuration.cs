/*
 * Wraps a Java configuration object for a video compressor so .NET code on Android can create,
 * read and change it. Each managed instance holds a JNI handle to a Java peer. Both public
 * constructors create that peer in three steps: StartCreateInstance, then SetHandle, then
 * FinishCreateInstance. Every property and method looks up a Java method by a "name.signature"
 * string in the shared _members table and calls it nonvirtually on the peer. Object arguments are
 * passed as handles, with zero for null, and GC.KeepAlive keeps their wrappers reachable until the
 * call returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Fenritix.Lightcompressorlibrary.Config {
    /// <summary>
    /// Binds this managed type to the Java class at that JNI path; DoNotGenerateAcw=true tells the
    /// Android build not to generate a Java callable wrapper for it, so the existing Java class is
    /// used as is.
    /// </summary>
    [Android.Runtime.RegisterAttribute("com/fenritix/lightcompressorlibrary/config/Configuration", DoNotGenerateAcw=true)]
    public sealed class Configuration : Java.Lang.Object {
        /// <summary>
        /// A single static table shared by every instance and member; it resolves the Java class
        /// once and caches method IDs keyed by the "name.signature" strings below, so those strings
        /// must match the Java class exactly or the lookup fails at run time.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/fenritix/lightcompressorlibrary/config/Configuration", typeof (Configuration));

        /// <summary>
        /// Returns the JNI class handle from the same cached peer type that _members resolved, so
        /// other bindings can refer to this Java class without looking it up again.
        /// </summary>
        internal static new nint class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Hands the base Java.Lang.Object machinery this class's member table, so inherited
        /// behaviour resolves methods against this Java class rather than a base class.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Gives the base class this type's JNI class handle, which it compares against the runtime
        /// class of a peer when deciding how to dispatch.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override nint ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Managed counterpart of ThresholdClass; both come from the same _members entry, so they
        /// always describe the same type.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an already existing Java reference instead of creating a new object; transfer
        /// decides whether this wrapper takes ownership of that reference or only borrows it.
        /// </summary>
        internal Configuration (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.fenritix.lightcompressorlibrary.config']/class[@name='Configuration']/constructor[@name='Configuration' and count(parameter)=0]"
        [Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
        public unsafe Configuration () : base (global::System.IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means a peer was already attached before this body ran, so
            // returning here avoids creating a second Java object for the same wrapper.
            if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
                return;

            // JNI signature of the Java no-argument constructor: no parameters, void return.
            const string __id = "()V";

            // Creates the Java object and returns a local reference to it; passing the runtime
            // type lets the runtime pick the right Java class for this instance.
            var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
            // Attaches the new Java object to this wrapper and converts the local reference into
            // one the wrapper owns; it must run before FinishCreateInstance, which works on the
            // attached handle.
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            // Completes construction, linking the managed wrapper and the Java object so later
            // calls on either side reach this same pair.
            _members.InstanceMethods.FinishCreateInstance (__id, this, null);
        }
        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.fenritix.lightcompressorlibrary.config']/class[@name='Configuration']/constructor[@name='Configuration' and count(parameter)=8 and parameter[1][@type='com.fenritix.lightcompressorlibrary.VideoQuality'] and parameter[2][@type='java.lang.Integer'] and parameter[3][@type='boolean'] and parameter[4][@type='java.lang.Integer'] and parameter[5][@type='boolean'] and parameter[6][@type='boolean'] and parameter[7][@type='java.lang.Double'] and parameter[8][@type='java.lang.Double']]"
        [Android.Runtime.RegisterAttribute (".ctor", "(Lcom/fenritix/lightcompressorlibrary/VideoQuality;Ljava/lang/Integer;ZLjava/lang/Integer;ZZLjava/lang/Double;Ljava/lang/Double;)V", "")]
        public unsafe Configuration (global::Com.Fenritix.Lightcompressorlibrary.VideoQuality quality, global::Java.Lang.Integer? frameRate, bool isMinBitrateCheckEnabled, global::Java.Lang.Integer? videoBitrate, bool disableAudio, bool keepOriginalResolution, global::Java.Lang.Double? videoHeight, global::Java.Lang.Double? videoWidth) : base (global::System.IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Same guard as the no-argument constructor: if a peer is already attached, no new
            // Java object is created and the eight arguments are ignored.
            if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
                return;


            try {
                // Eight argument slots on the stack, filled in the order of the JNI signature:
                // VideoQuality, Integer, boolean, Integer, boolean, boolean, Double, Double;
                // reordering them would pass values to the wrong Java parameters.
                var __a = stackalloc global::Java.Interop.JniArgumentValue [8];
            	// A null argument becomes IntPtr.Zero, which Java receives as null. The C# type of
            	// quality is not marked nullable, yet null still gets through this check.
            	__a [0] = new global::Java.Interop.JniArgumentValue (quality == null ? IntPtr.Zero : ((global::Java.Lang.Object) quality).Handle);
            	__a [1] = new global::Java.Interop.JniArgumentValue (frameRate == null ? IntPtr.Zero : ((global::Java.Lang.Object) frameRate).Handle);
            	// Booleans are passed by value as JNI booleans, so they need no handle and no
            	// KeepAlive.
            	__a [2] = new global::Java.Interop.JniArgumentValue (isMinBitrateCheckEnabled);
            	__a [3] = new global::Java.Interop.JniArgumentValue (videoBitrate == null ? IntPtr.Zero : ((global::Java.Lang.Object) videoBitrate).Handle);
            	__a [4] = new global::Java.Interop.JniArgumentValue (disableAudio);
            	__a [5] = new global::Java.Interop.JniArgumentValue (keepOriginalResolution);
            	__a [6] = new global::Java.Interop.JniArgumentValue (videoHeight == null ? IntPtr.Zero : ((global::Java.Lang.Object) videoHeight).Handle);
            	__a [7] = new global::Java.Interop.JniArgumentValue (videoWidth == null ? IntPtr.Zero : ((global::Java.Lang.Object) videoWidth).Handle);
                // This signature string has to match the one in the RegisterAttribute above and
                // the Java constructor; the Integer and Double parameters are boxed Java types, so
                // each may be null.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/fenritix/lightcompressorlibrary/VideoQuality;Ljava/lang/Integer;ZLjava/lang/Integer;ZZLjava/lang/Double;Ljava/lang/Double;)V", ((object) this).GetType (), __a);
                // Same ownership step as in the no-argument constructor: the local reference from
                // StartCreateInstance becomes the wrapper's own handle.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Lcom/fenritix/lightcompressorlibrary/VideoQuality;Ljava/lang/Integer;ZLjava/lang/Integer;ZZLjava/lang/Double;Ljava/lang/Double;)V", this, __a);
            } finally {
                // Runs even if the JNI call throws, and keeps each object argument reachable until
                // the Java call has finished with the raw handle copied into the argument array;
                // the three booleans need no such guard.
                global::System.GC.KeepAlive (quality);
                global::System.GC.KeepAlive (frameRate);
                global::System.GC.KeepAlive (videoBitrate);
                global::System.GC.KeepAlive (videoHeight);
                global::System.GC.KeepAlive (videoWidth);
            }
        }

        /// <summary>
        /// Reads and writes the Java audio flag through getDisableAudio and setDisableAudio; both
        /// calls go straight to the Java peer, so no value is cached on the managed side.
        /// </summary>
        public unsafe bool DisableAudio {
            [Android.Runtime.RegisterAttribute ("getDisableAudio", "()Z", "")]
            get {
                const string __id = "getDisableAudio.()Z";
                // A nonvirtual call runs this Java class's own getter; the class is sealed, so no
                // managed override could take its place.
                return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
            }
            [Android.Runtime.RegisterAttribute ("setDisableAudio", "(Z)V", "")]
            set {
                const string __id = "setDisableAudio.(Z)V";
                var __a = stackalloc global::Java.Interop.JniArgumentValue [1];
                __a [0] = new global::Java.Interop.JniArgumentValue (value);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __a);
            }
        }

        /// <summary>
        /// A boxed Java Integer rather than an int, so null is a valid value and passes through in
        /// both directions as a Java null.
        /// </summary>
        public unsafe global::Java.Lang.Integer? FrameRate {
            [Android.Runtime.RegisterAttribute ("getFrameRate", "()Ljava/lang/Integer;", "")]
            get {
                const string __id = "getFrameRate.()Ljava/lang/Integer;";
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                // Wraps the returned local reference and takes ownership of it; a zero handle,
                // meaning Java returned null, gives a null result.
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Android.Runtime.RegisterAttribute ("setFrameRate", "(Ljava/lang/Integer;)V", "")]
            set {
                const string __id = "setFrameRate.(Ljava/lang/Integer;)V";
                try {
                    var __a = stackalloc global::Java.Interop.JniArgumentValue [1];
                    // A null value is sent as IntPtr.Zero, so assigning null stores a Java null
                    // rather than a number.
                    __a [0] = new global::Java.Interop.JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __a);
                } finally {
                    // Keeps the Integer wrapper reachable until setFrameRate returns, so its
                    // handle stays valid for the whole call.
                    global::System.GC.KeepAlive (value);
                }
            }
        }

        /// <summary>
        /// Read-only in this binding: there is no setter here, so the value can only be supplied
        /// through the eight-argument constructor or Copy.
        /// </summary>
        public unsafe bool KeepOriginalResolution {
            [Android.Runtime.RegisterAttribute ("getKeepOriginalResolution", "()Z", "")]
            get {
                const string __id = "getKeepOriginalResolution.()Z";
                return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
            }
        }

        /// <summary>
        /// The C# name drops the "is" prefix, but the getter calls the Java method
        /// isMinBitrateCheckEnabled, and the setter calls setMinBitrateCheckEnabled.
        /// </summary>
        public unsafe bool MinBitrateCheckEnabled {
            [Android.Runtime.RegisterAttribute ("isMinBitrateCheckEnabled", "()Z", "")]
            get {
                const string __id = "isMinBitrateCheckEnabled.()Z";
                return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
            }
            [Android.Runtime.RegisterAttribute ("setMinBitrateCheckEnabled", "(Z)V", "")]
            set {
                const string __id = "setMinBitrateCheckEnabled.(Z)V";
                var __a = stackalloc global::Java.Interop.JniArgumentValue [1];
                __a [0] = new global::Java.Interop.JniArgumentValue (value);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __a);
            }
        }

        /// <summary>
        /// Gets and sets the VideoQuality object; the getter's wrapper comes from GetObject, and
        /// the setter passes a zero handle when value is null.
        /// </summary>
        public unsafe global::Com.Fenritix.Lightcompressorlibrary.VideoQuality? Quality {
            [Android.Runtime.RegisterAttribute ("getQuality", "()Lcom/fenritix/lightcompressorlibrary/VideoQuality;", "")]
            get {
                const string __id = "getQuality.()Lcom/fenritix/lightcompressorlibrary/VideoQuality;";
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<global::Com.Fenritix.Lightcompressorlibrary.VideoQuality> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Android.Runtime.RegisterAttribute ("setQuality", "(Lcom/fenritix/lightcompressorlibrary/VideoQuality;)V", "")]
            set {
                const string __id = "setQuality.(Lcom/fenritix/lightcompressorlibrary/VideoQuality;)V";
                try {
                    var __a = stackalloc global::Java.Interop.JniArgumentValue [1];
                    __a [0] = new global::Java.Interop.JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __a);
                } finally {
                    // Keeps the quality wrapper reachable until the Java setter returns, also when
                    // the call throws.
                    global::System.GC.KeepAlive (value);
                }
            }
        }

        /// <summary>
        /// Boxed Java Integer, so null is allowed; reading and writing follow the same handle and
        /// ownership rules as FrameRate.
        /// </summary>
        public unsafe global::Java.Lang.Integer? VideoBitrate {
            [Android.Runtime.RegisterAttribute ("getVideoBitrate", "()Ljava/lang/Integer;", "")]
            get {
                const string __id = "getVideoBitrate.()Ljava/lang/Integer;";
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Android.Runtime.RegisterAttribute ("setVideoBitrate", "(Ljava/lang/Integer;)V", "")]
            set {
                const string __id = "setVideoBitrate.(Ljava/lang/Integer;)V";
                try {
                    var __a = stackalloc global::Java.Interop.JniArgumentValue [1];
                    __a [0] = new global::Java.Interop.JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __a);
                } finally {
                    global::System.GC.KeepAlive (value);
                }
            }
        }

        /// <summary>
        /// Height as a boxed Java Double; null passes through as a Java null in both directions,
        /// the same as VideoWidth.
        /// </summary>
        public unsafe global::Java.Lang.Double? VideoHeight {
            [Android.Runtime.RegisterAttribute ("getVideoHeight", "()Ljava/lang/Double;", "")]
            get {
                const string __id = "getVideoHeight.()Ljava/lang/Double;";
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Double> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Android.Runtime.RegisterAttribute ("setVideoHeight", "(Ljava/lang/Double;)V", "")]
            set {
                const string __id = "setVideoHeight.(Ljava/lang/Double;)V";
                try {
                    var __a = stackalloc global::Java.Interop.JniArgumentValue [1];
                    __a [0] = new global::Java.Interop.JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __a);
                } finally {
                    global::System.GC.KeepAlive (value);
                }
            }
        }

        /// <summary>
        /// Width as a boxed Java Double; it is set and read apart from VideoHeight, and the shown
        /// code does nothing to keep the two consistent.
        /// </summary>
        public unsafe global::Java.Lang.Double? VideoWidth {
            [Android.Runtime.RegisterAttribute ("getVideoWidth", "()Ljava/lang/Double;", "")]
            get {
                const string __id = "getVideoWidth.()Ljava/lang/Double;";
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Double> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Android.Runtime.RegisterAttribute ("setVideoWidth", "(Ljava/lang/Double;)V", "")]
            set {
                const string __id = "setVideoWidth.(Ljava/lang/Double;)V";
                try {
                    var __a = stackalloc global::Java.Interop.JniArgumentValue [1];
                    __a [0] = new global::Java.Interop.JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __a);
                } finally {
                    global::System.GC.KeepAlive (value);
                }
            }
        }

        /// <summary>
        /// Component1 to Component8 each call one Java componentN method; their return types follow
        /// the constructor's parameter types in order (VideoQuality, Integer, boolean, Integer,
        /// boolean, boolean, Double, Double).
        /// </summary>
        [Android.Runtime.RegisterAttribute ("component1", "()Lcom/fenritix/lightcompressorlibrary/VideoQuality;", "")]
        public unsafe global::Com.Fenritix.Lightcompressorlibrary.VideoQuality? Component1 ()
        {
            const string __id = "component1.()Lcom/fenritix/lightcompressorlibrary/VideoQuality;";
            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
            // The returned local reference is wrapped and owned by the result; a Java null gives
            // null.
            return global::Java.Lang.Object.GetObject<global::Com.Fenritix.Lightcompressorlibrary.VideoQuality> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Android.Runtime.RegisterAttribute ("component2", "()Ljava/lang/Integer;", "")]
        public unsafe global::Java.Lang.Integer? Component2 ()
        {
            const string __id = "component2.()Ljava/lang/Integer;";
            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
            // Returns a boxed Integer like the second constructor parameter; null here is a Java
            // null, not zero.
            return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Android.Runtime.RegisterAttribute ("component3", "()Z", "")]
        public unsafe bool Component3 ()
        {
            const string __id = "component3.()Z";
            // Returns a Java boolean directly, with no wrapping and no handle to release.
            return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
        }

        [Android.Runtime.RegisterAttribute ("component4", "()Ljava/lang/Integer;", "")]
        public unsafe global::Java.Lang.Integer? Component4 ()
        {
            const string __id = "component4.()Ljava/lang/Integer;";
            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
            // Also a boxed Integer, the same type as Component2; the two are told apart only by
            // the Java method each one calls.
            return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Android.Runtime.RegisterAttribute ("component5", "()Z", "")]
        public unsafe bool Component5 ()
        {
            const string __id = "component5.()Z";
            // Plain boolean result, like Component3 and Component6.
            return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
        }

        [Android.Runtime.RegisterAttribute ("component6", "()Z", "")]
        public unsafe bool Component6 ()
        {
            const string __id = "component6.()Z";
            // Plain boolean result read from the Java peer on each call.
            return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
        }

        [Android.Runtime.RegisterAttribute ("component7", "()Ljava/lang/Double;", "")]
        public unsafe global::Java.Lang.Double? Component7 ()
        {
            const string __id = "component7.()Ljava/lang/Double;";
            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
            // Boxed Double, the type of the seventh constructor parameter; it may be null.
            return global::Java.Lang.Object.GetObject<global::Java.Lang.Double> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Android.Runtime.RegisterAttribute ("component8", "()Ljava/lang/Double;", "")]
        public unsafe global::Java.Lang.Double? Component8 ()
        {
            const string __id = "component8.()Ljava/lang/Double;";
            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
            // Boxed Double, the type of the eighth constructor parameter; it is wrapped the same
            // way as Component7.
            return global::Java.Lang.Object.GetObject<global::Java.Lang.Double> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Calls the Java copy method on this peer with eight arguments in the same layout as the
        /// constructor and returns the Java result as a wrapper; the current instance is the
        /// receiver, and every value sent comes from the arguments.
        /// </summary>
        [Android.Runtime.RegisterAttribute ("copy", "(Lcom/fenritix/lightcompressorlibrary/VideoQuality;Ljava/lang/Integer;ZLjava/lang/Integer;ZZLjava/lang/Double;Ljava/lang/Double;)Lcom/fenritix/lightcompressorlibrary/config/Configuration;", "")]
        public unsafe global::Com.Fenritix.Lightcompressorlibrary.Config.Configuration? Copy (global::Com.Fenritix.Lightcompressorlibrary.VideoQuality quality, global::Java.Lang.Integer? frameRate, bool isMinBitrateCheckEnabled, global::Java.Lang.Integer? videoBitrate, bool disableAudio, bool keepOriginalResolution, global::Java.Lang.Double? videoHeight, global::Java.Lang.Double? videoWidth)
        {
            const string __id = "copy.(Lcom/fenritix/lightcompressorlibrary/VideoQuality;Ljava/lang/Integer;ZLjava/lang/Integer;ZZLjava/lang/Double;Ljava/lang/Double;)Lcom/fenritix/lightcompressorlibrary/config/Configuration;";
            try {
                // Argument slots in the same order as the constructor signature; the boolean slots
                // 2, 4 and 5 are filled by value.
                var __a = stackalloc global::Java.Interop.JniArgumentValue [8];
                __a [0] = new global::Java.Interop.JniArgumentValue (quality == null ? IntPtr.Zero : ((global::Java.Lang.Object) quality).Handle);
                __a [1] = new global::Java.Interop.JniArgumentValue (frameRate == null ? IntPtr.Zero : ((global::Java.Lang.Object) frameRate).Handle);
                __a [2] = new global::Java.Interop.JniArgumentValue (isMinBitrateCheckEnabled);
                __a [3] = new global::Java.Interop.JniArgumentValue (videoBitrate == null ? IntPtr.Zero : ((global::Java.Lang.Object) videoBitrate).Handle);
                __a [4] = new global::Java.Interop.JniArgumentValue (disableAudio);
                __a [5] = new global::Java.Interop.JniArgumentValue (keepOriginalResolution);
                __a [6] = new global::Java.Interop.JniArgumentValue (videoHeight == null ? IntPtr.Zero : ((global::Java.Lang.Object) videoHeight).Handle);
                __a [7] = new global::Java.Interop.JniArgumentValue (videoWidth == null ? IntPtr.Zero : ((global::Java.Lang.Object) videoWidth).Handle);
                // Nonvirtual object call using the same cached method ID as every other call
                // through _members; the result comes back as a local reference.
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __a);
                // Takes ownership of the returned reference and wraps it as a Configuration; a
                // zero handle gives null, which is why the return type is nullable.
                return global::Java.Lang.Object.GetObject<global::Com.Fenritix.Lightcompressorlibrary.Config.Configuration> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // In a finally block so the five object arguments stay reachable until the Java
                // call is done, even when it throws.
                global::System.GC.KeepAlive (quality);
                global::System.GC.KeepAlive (frameRate);
                global::System.GC.KeepAlive (videoBitrate);
                global::System.GC.KeepAlive (videoHeight);
                global::System.GC.KeepAlive (videoWidth);
            }
        }
    }
}
