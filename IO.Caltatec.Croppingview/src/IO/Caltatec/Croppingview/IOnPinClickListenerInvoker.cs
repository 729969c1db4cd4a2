/*
 * Wraps a Java object that implements the pin-click listener interface, so C# code can call it,
 * and routes Java-side pinClick calls into managed implementations. The constructor first checks
 * that the handle really implements the interface, then keeps a global reference to the object's
 * concrete class. PinClick looks up its method ID on that class once and calls it through JNI.
 * Dispose releases the global class reference before the base class releases the object itself.
 */
using System;
using Android.Runtime;

namespace IO.Caltatec.Croppingview {

	[global::Android.Runtime.Register ("io/caltatec/croppingview/OnPinClickListener", DoNotGenerateAcw=true)]
	internal class IOnPinClickListenerInvoker : global::Java.Lang.Object, global::IO.Caltatec.Croppingview.IOnPinClickListener {

		/// <summary>
		/// Global reference to the wrapped object's runtime class, not the interface. This instance
		/// owns it, frees it in Dispose, and it is zero after disposal.
		/// </summary>
		IntPtr class_ref;

		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Security", "CA1033:Interface methods should be callable by child types", Justification="Required to be consistent with other bindings.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Security", "CA1033:Interface methods should be callable by child types", Justification="Required to be consistent with other bindings.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get {
				// Returns the concrete class reference held by this instance rather than the
				// interface's class handle.
				return class_ref;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Security", "CA1033:Interface methods should be callable by child types", Justification="Required to be consistent with other bindings.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Keyed to the interface's Java name; java_class_ref reads it to get the type that
		/// Validate checks against.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =  new global::Android.Runtime.XAPeerMembers ("io/caltatec/croppingview/OnPinClickListener", typeof (IOnPinClickListenerInvoker));

		public static global::IO.Caltatec.Croppingview.IOnPinClickListener GetObject (global::System.IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::IO.Caltatec.Croppingview.IOnPinClickListener> (handle, transfer);
		}
		/// <summary>
		/// Runs before the base constructor, so a handle whose object does not implement the
		/// interface is rejected with InvalidCastException before any wrapper state exists.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ($"Unable to convert instance of type '{(global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle))}' to type 'io.caltatec.croppingview.OnPinClickListener'.");
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The guard and the reset to zero keep a second Dispose from deleting the same global
			// reference twice.
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IOnPinClickListenerInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is only valid in the current native
			// frame. It is promoted to a global reference, and the local one is released at once.
			IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Cached so the marshalling delegate is created only once and then reused.
		/// </summary>
		static Delegate? cb_pinClick_Landroid_graphics_RectF_;
#pragma warning disable 0169
		static Delegate GetPinClick_Landroid_graphics_RectF_Handler ()
		{
			if (cb_pinClick_Landroid_graphics_RectF_ == null)
				cb_pinClick_Landroid_graphics_RectF_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_PinClick_Landroid_graphics_RectF_);
			return cb_pinClick_Landroid_graphics_RectF_;
		}

		/// <summary>
		/// Called from Java. Both handles are wrapped without taking ownership (DoNotTransfer), so
		/// Java keeps its references, and a zero native_p0 becomes a null p0 before dispatch to the
		/// managed implementation.
		/// </summary>
		static void n_PinClick_Landroid_graphics_RectF_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IO.Caltatec.Croppingview.IOnPinClickListener __this = global::Java.Lang.Object.GetObject<global::IO.Caltatec.Croppingview.IOnPinClickListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Android.Graphics.RectF? p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.RectF> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.PinClick (p0);
		}
#pragma warning restore 0169

		IntPtr id_pinClick_Landroid_graphics_RectF_;
		public unsafe void PinClick (global::Android.Graphics.RectF? p0)
		{
			// The method ID is resolved on the first call and cached per instance. It is looked up
			// on class_ref, so it belongs to the concrete class.
			if (id_pinClick_Landroid_graphics_RectF_ == IntPtr.Zero)
				id_pinClick_Landroid_graphics_RectF_ = JNIEnv.GetMethodID (class_ref, "pinClick", "(Landroid/graphics/RectF;)V");
			JValue* __args = stackalloc JValue [1];
			// A null rectangle is passed to Java as a null reference.
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_pinClick_Landroid_graphics_RectF_, __args);
		}

	}
}
