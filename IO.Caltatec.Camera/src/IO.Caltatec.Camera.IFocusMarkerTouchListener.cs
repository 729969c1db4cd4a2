/*
 * Binds a single-method Java listener interface in both directions. The invoker wraps a Java
 * listener so C# can call OnTouched on it; it resolves the method ID against the object's class
 * once, then reuses it. The static n_ callback lets Java call a managed implementation. The
 * implementor is a managed listener backed by its own Java peer class. Its OnTouched raises
 * Handler with the stored sender and a FocusMarkerTouchEventArgs that carries the view, and
 * __IsEmpty reports when no handler is set.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Caltatec.Camera {

	// Metadata.xml XPath interface reference: path="/api/package[@name='io.caltatec.camera']/interface[@name='FocusMarkerTouchListener']"
	[Register ("io/caltatec/camera/FocusMarkerTouchListener", "", "IO.Caltatec.Camera.IFocusMarkerTouchListenerInvoker")]
	public interface IFocusMarkerTouchListener : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='io.caltatec.camera']/interface[@name='FocusMarkerTouchListener']/method[@name='onTouched' and count(parameter)=1 and parameter[1][@type='android.view.View']]"
		[Register ("onTouched", "(Landroid/view/View;)V", "GetOnTouched_Landroid_view_View_Handler:IO.Caltatec.Camera.IFocusMarkerTouchListenerInvoker, caltatec.ui.Android.Camera")]
		void OnTouched (global::Android.Views.View? v);

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='io.caltatec.camera']/interface[@name='FocusMarkerTouchListener']"
	[Register ("io/caltatec/camera/FocusMarkerTouchListener", DoNotGenerateAcw=true)]
	internal class IFocusMarkerTouchListenerInvoker : global::Java.Lang.Object, global::IO.Caltatec.Camera.IFocusMarkerTouchListener {

		/// <summary>
		/// This table is keyed to the Java interface, so Validate checks handles against the
		/// interface class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/caltatec/camera/FocusMarkerTouchListener", typeof (IFocusMarkerTouchListenerInvoker));

		static IntPtr java_class_ref {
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
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		IntPtr class_ref;

		public static IFocusMarkerTouchListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IFocusMarkerTouchListener> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Because Validate runs in the base constructor call, a handle to an object that does
			// not implement the listener throws InvalidCastException before any wrapper is built.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "io.caltatec.camera.FocusMarkerTouchListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The global class reference is deleted once, and zeroing it stops a repeated Dispose
			// from deleting it again.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IFocusMarkerTouchListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference from GetObjectClass is promoted to a global reference,
			// then freed, so class_ref stays valid beyond this JNI frame.
			IntPtr java_class = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (java_class);
			JNIEnv.DeleteLocalRef (java_class);
		}

		static Delegate? cb_onTouched_Landroid_view_View_;
#pragma warning disable 0169
		static Delegate GetOnTouched_Landroid_view_View_Handler ()
		{
			if (cb_onTouched_Landroid_view_View_ == null)
				cb_onTouched_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnTouched_Landroid_view_View_);
			return cb_onTouched_Landroid_view_View_;
		}

		static void n_OnTouched_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_v)
		{
			IFocusMarkerTouchListener __this = global::Java.Lang.Object.GetObject<IFocusMarkerTouchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The view reference is borrowed from the Java caller, and the ! forces non-null even
			// though a null view may arrive.
			global::Android.Views.View? v = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_v, JniHandleOwnership.DoNotTransfer)!;
			__this.OnTouched (v);
		}
#pragma warning restore 0169

		IntPtr id_onTouched_Landroid_view_View_;
		public unsafe void OnTouched (global::Android.Views.View? v)
		{
			// The method ID is looked up on first use and cached for later calls on this instance.
			if (id_onTouched_Landroid_view_View_ == IntPtr.Zero)
				id_onTouched_Landroid_view_View_ = JNIEnv.GetMethodID (class_ref, "onTouched", "(Landroid/view/View;)V");
			JValue* __args = stackalloc JValue [1];
			// The View is passed directly as the single JNI argument.
			__args [0] = new JValue (v);
			JNIEnv.CallVoidMethod (Handle, id_onTouched_Landroid_view_View_, __args);
		}

	}

	public class FocusMarkerTouchEventArgs : global::System.EventArgs {

		public FocusMarkerTouchEventArgs (global::Android.Views.View? v)
		{
			// This stores the view that was touched, as received from the listener callback; it
			// may be null.
			this.v = v;
		}

		global::Android.Views.View? v;
		public global::Android.Views.View? V {
			get { return v; }
		}
	}

	/// <summary>
	/// This Java peer class name is what the no-argument constructor below instantiates.
	/// </summary>
	[global::Android.Runtime.Register ("mono/io/caltatec/camera/FocusMarkerTouchListenerImplementor")]
	internal sealed class IFocusMarkerTouchListenerImplementor : global::Java.Lang.Object, global::IO.Caltatec.Camera.IFocusMarkerTouchListener {

		object sender;

		/// <summary>
		/// The Java object is created in two steps: StartCreateInstance runs before the base
		/// constructor, and FinishCreateInstance runs after it, both with the ()V signature. sender
		/// is stored last and passed to every event raised.
		/// </summary>
		public IFocusMarkerTouchListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/io/caltatec/camera/FocusMarkerTouchListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		/// <summary>
		/// Only one delegate is held; adding more handlers means combining them into this single
		/// field.
		/// </summary>
		public EventHandler<FocusMarkerTouchEventArgs> Handler;
		public void OnTouched (global::Android.Views.View? v)
		{
			// Copying Handler to a local first means a concurrent change to the field cannot make
			// it null between the check and the call.
			EventHandler<FocusMarkerTouchEventArgs>? __h = Handler;
			if (__h != null)
				__h (this.sender, new FocusMarkerTouchEventArgs (v));
		}

		/// <summary>
		/// This returns true when no handler is attached, which signals that the listener has
		/// nothing left to raise.
		/// </summary>
		internal static bool __IsEmpty (IFocusMarkerTouchListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}
