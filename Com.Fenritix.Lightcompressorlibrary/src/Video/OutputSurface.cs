/*
 * Lets C# drive a Java object of class com/fenritix/lightcompressorlibrary/video/OutputSurface.
 * Each member forwards to the Java method with the same registered name and JNI signature, which
 * it finds through the shared _members table. The managed side keeps nothing but the handle to the
 * Java object, so any state these calls share lives in Java. The class implements
 * SurfaceTexture.IOnFrameAvailableListener, so an instance can be passed to Android as a frame
 * listener, and OnFrameAvailable hands each callback straight to Java. Nothing here enforces an
 * order among Surface, AwaitNewImage, DrawImage and Release.
 */
using System;
using Java.Interop;


namespace Com.Fenritix.Lightcompressorlibrary.Video {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.fenritix.lightcompressorlibrary.video']/class[@name='OutputSurface']"
	[global::Android.Runtime.Register ("com/fenritix/lightcompressorlibrary/video/OutputSurface", DoNotGenerateAcw=true)]
	public sealed class OutputSurface : global::Java.Lang.Object, global::Android.Graphics.SurfaceTexture.IOnFrameAvailableListener {
		/// <summary>
		/// Resolves Java constructors and methods by their "name.signature" strings when they are
		/// called. A string that stops matching the Java declaration fails only on the first call
		/// to that member, not at build time.
		/// </summary>
		static readonly JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/fenritix/lightcompressorlibrary/video/OutputSurface", typeof (OutputSurface));

		internal new static IntPtr class_ref {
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
		/// Wraps a Java reference that already exists, for example when GetObject wraps an object
		/// returned from Java; transfer decides whether this wrapper takes over that reference.
		/// </summary>
		internal OutputSurface (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fenritix.lightcompressorlibrary.video']/class[@name='OutputSurface']/constructor[@name='OutputSurface' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe OutputSurface () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already attached to this wrapper, so the
			// constructor returns instead of creating a second Java instance.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// StartCreateInstance yields a local reference to the new Java object, and SetHandle
			// with TransferLocalRef makes this wrapper its owner. FinishCreateInstance must come
			// after SetHandle because it is given this, which has to be bound to the handle by
			// then.
			global::Java.Interop.JniObjectReference lref = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (lref.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		public unsafe global::Android.Views.Surface Surface {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.fenritix.lightcompressorlibrary.video']/class[@name='OutputSurface']/method[@name='getSurface' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getSurface", "()Landroid/view/Surface;", "")]
			get {
				// Calls getSurface on every read and caches nothing. GetObject takes ownership of
				// the returned local reference, and a null Java result comes back as null.
				return global::Java.Lang.Object.GetObject<global::Android.Views.Surface> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getSurface.()Landroid/view/Surface;", this, null).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenritix.lightcompressorlibrary.video']/class[@name='OutputSurface']/method[@name='awaitNewImage' and count(parameter)=0]"
		[global::Android.Runtime.Register ("awaitNewImage", "()V", "")]
		public unsafe void AwaitNewImage ()
		{
			// Nonvirtual dispatch calls OutputSurface's own awaitNewImage; an exception thrown in
			// Java reaches the caller here as a managed exception.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod ("awaitNewImage.()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenritix.lightcompressorlibrary.video']/class[@name='OutputSurface']/method[@name='drawImage' and count(parameter)=0]"
		[global::Android.Runtime.Register ("drawImage", "()V", "")]
		public unsafe void DrawImage ()
		{
			// Takes no arguments and returns nothing, so what gets drawn depends only on state
			// held by the Java object.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod ("drawImage.()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenritix.lightcompressorlibrary.video']/class[@name='OutputSurface']/method[@name='onFrameAvailable' and count(parameter)=1 and parameter[1][@type='android.graphics.SurfaceTexture']]"
		[global::Android.Runtime.Register ("onFrameAvailable", "(Landroid/graphics/SurfaceTexture;)V", "")]
		public unsafe void OnFrameAvailable (global::Android.Graphics.SurfaceTexture p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null SurfaceTexture is sent to Java as a null reference rather than rejected
				// here.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Uses abstract (virtual) dispatch because onFrameAvailable is an interface
				// method, unlike the nonvirtual calls the class's own methods use.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("onFrameAvailable.(Landroid/graphics/SurfaceTexture;)V", this, __args);
			} finally {
				// Keeps p0 reachable until the JNI call has returned, so its handle stays valid
				// even if no other managed code still refers to it.
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenritix.lightcompressorlibrary.video']/class[@name='OutputSurface']/method[@name='release' and count(parameter)=0]"
		[global::Android.Runtime.Register ("release", "()V", "")]
		public unsafe void Release ()
		{
			// Only the Java release runs; the managed wrapper and its handle remain, so disposing
			// the wrapper is a separate step.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod ("release.()V", this, null);
		}

	}
}
