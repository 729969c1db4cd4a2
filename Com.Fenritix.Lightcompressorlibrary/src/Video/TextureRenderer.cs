/*
 * Lets C# call a Java TextureRenderer through the _members table; each member forwards to the Java
 * method with the same name and signature. The only value it reads back is the int TextureId.
 * DrawFrame passes an Android SurfaceTexture handle, and CheckGlError turns a managed string into
 * a temporary Java string for the duration of the call. Everything else acts on state inside the
 * Java object, and C# checks no order among SurfaceCreated, DrawFrame and CheckGlError.
 */
using System;
using Java.Interop;


namespace Com.Fenritix.Lightcompressorlibrary.Video {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.fenritix.lightcompressorlibrary.video']/class[@name='TextureRenderer']"
	[global::Android.Runtime.Register ("com/fenritix/lightcompressorlibrary/video/TextureRenderer", DoNotGenerateAcw=true)]
	public sealed class TextureRenderer : global::Java.Lang.Object {
		/// <summary>
		/// Resolves each Java member by its "name.signature" string when it is first called, so a
		/// mismatch with Java shows up only at runtime.
		/// </summary>
		static readonly JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/fenritix/lightcompressorlibrary/video/TextureRenderer", typeof (TextureRenderer));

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
		/// Wraps a Java TextureRenderer reference that already exists; transfer decides whether
		/// this wrapper takes ownership of it.
		/// </summary>
		internal TextureRenderer (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fenritix.lightcompressorlibrary.video']/class[@name='TextureRenderer']/constructor[@name='TextureRenderer' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe TextureRenderer () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means a Java object exists for this wrapper, so no
			// second one is created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// SetHandle has to bind the new local reference before FinishCreateInstance, because
			// that call receives this.
			global::Java.Interop.JniObjectReference lref = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (lref.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		public unsafe int TextureId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.fenritix.lightcompressorlibrary.video']/class[@name='TextureRenderer']/method[@name='getTextureId' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getTextureId", "()I", "")]
			get {
				// Reads getTextureId on every access. A Java int and a C# int are both 32-bit, so
				// the value is returned unchanged.
				return _members.InstanceMethods.InvokeNonvirtualInt32Method ("getTextureId.()I", this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenritix.lightcompressorlibrary.video']/class[@name='TextureRenderer']/method[@name='checkGlError' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("checkGlError", "(Ljava/lang/String;)V", "")]
		public unsafe void CheckGlError (string op)
		{
			// NewString creates a Java string as a local reference that must be freed, which is
			// why the call sits inside try/finally.
			IntPtr native_op = global::Android.Runtime.JNIEnv.NewString (op);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_op);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("checkGlError.(Ljava/lang/String;)V", this, __args);
			} finally {
				// Runs even when the Java call throws, so repeated calls cannot pile up local
				// references in the current JNI frame.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_op);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenritix.lightcompressorlibrary.video']/class[@name='TextureRenderer']/method[@name='drawFrame' and count(parameter)=1 and parameter[1][@type='android.graphics.SurfaceTexture']]"
		[global::Android.Runtime.Register ("drawFrame", "(Landroid/graphics/SurfaceTexture;)V", "")]
		public unsafe void DrawFrame (global::Android.Graphics.SurfaceTexture st)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null st is passed to Java as a null reference; C# does not reject it.
				__args [0] = new JniArgumentValue ((st == null) ? IntPtr.Zero : ((global::Java.Lang.Object) st).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("drawFrame.(Landroid/graphics/SurfaceTexture;)V", this, __args);
			} finally {
				// Keeps st reachable until drawFrame returns, so its handle cannot be collected in
				// the middle of the call.
				global::System.GC.KeepAlive (st);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenritix.lightcompressorlibrary.video']/class[@name='TextureRenderer']/method[@name='surfaceCreated' and count(parameter)=0]"
		[global::Android.Runtime.Register ("surfaceCreated", "()V", "")]
		public unsafe void SurfaceCreated ()
		{
			// Takes no arguments, so whatever it sets up is stored inside the Java object for
			// later calls to use.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod ("surfaceCreated.()V", this, null);
		}

	}
}
