/*
 * Wraps a Java View that shows a pin over a rectangular region and reports clicks on it. Calls
 * from C# to AddOnPinClickListener, OnDraw and SetRecognition go to the Java methods through the
 * static peer-member table. When Java calls those methods on an instance backed by a managed
 * subclass, the n_ callbacks reached through the Get..._Handler delegates turn raw handles back
 * into objects and call the virtual C# method. The PinClick event sits on top of
 * AddOnPinClickListener: one listener adapter is registered with Java and reused for later
 * handlers.
 */
using System;
using Android.Runtime;
using Java.Interop;


namespace IO.Caltatec.Croppingview {
	[global::Android.Runtime.Register ("io/caltatec/croppingview/PinView", DoNotGenerateAcw=true)]
	public class PinView : global::Android.Views.View {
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
				return _members.JniPeerType.PeerReference.Handle;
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
		/// Names the Java class. Constructor lookup, the method-name strings and class_ref all
		/// depend on it matching the Java side.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("io/caltatec/croppingview/PinView", typeof (PinView));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Used when an existing Java PinView is surfaced to C#; the transfer flag decides whether
		/// the wrapper owns the reference.
		/// </summary>
		protected PinView (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Landroid/graphics/RectF;)V", "")]
		public unsafe PinView (global::Android.Content.Context? context, global::Android.Graphics.RectF? region) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when the Java object existed first and is activating its
			// managed peer; no new Java object is made then.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			const string __id = "(Landroid/content/Context;Landroid/graphics/RectF;)V";

			try {
				// The arguments live on the stack. Each becomes a JNI value holding its object's
				// handle, and a null context or region becomes a null Java reference.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (context);
				__args [1] = new JniArgumentValue (region);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps both managed wrappers reachable until the native call has returned, so
				// their Java objects stay valid throughout.
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (region);
			}
		}

		static Delegate? cb_addOnPinClickListener_Lio_caltatec_croppingview_OnPinClickListener_;

		static Delegate GetAddOnPinClickListener_Lio_caltatec_croppingview_OnPinClickListener_Handler ()
		{
			if (cb_addOnPinClickListener_Lio_caltatec_croppingview_OnPinClickListener_ == null)
				cb_addOnPinClickListener_Lio_caltatec_croppingview_OnPinClickListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddOnPinClickListener_Lio_caltatec_croppingview_OnPinClickListener_);
			return cb_addOnPinClickListener_Lio_caltatec_croppingview_OnPinClickListener_;
		}

		/// <summary>
		/// Java reaches this when addOnPinClickListener runs on a managed-subclass instance.
		/// Handles are converted without taking ownership, then the virtual C# method is called.
		/// </summary>
		static void n_AddOnPinClickListener_Lio_caltatec_croppingview_OnPinClickListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_onPinClickListener)
		{
			global::IO.Caltatec.Croppingview.PinView __this = global::Java.Lang.Object.GetObject<global::IO.Caltatec.Croppingview.PinView> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::IO.Caltatec.Croppingview.IOnPinClickListener? onPinClickListener = global::Java.Lang.Object.GetObject<global::IO.Caltatec.Croppingview.IOnPinClickListener> (native_onPinClickListener, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.AddOnPinClickListener (onPinClickListener);
		}

		[global::Android.Runtime.Register ("addOnPinClickListener", "(Lio/caltatec/croppingview/OnPinClickListener;)V", "GetAddOnPinClickListener_Lio_caltatec_croppingview_OnPinClickListener_Handler")]
		public virtual unsafe void AddOnPinClickListener (global::IO.Caltatec.Croppingview.IOnPinClickListener? onPinClickListener)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Only the listener's handle crosses to Java, and a null listener is sent as a
				// null reference. The method string must match the Java name and signature
				// exactly.
				__args [0] = new JniArgumentValue ((onPinClickListener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) onPinClickListener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("addOnPinClickListener.(Lio/caltatec/croppingview/OnPinClickListener;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (onPinClickListener);
			}
		}

		static Delegate? cb_onDraw_Landroid_graphics_Canvas_;

		static Delegate GetOnDraw_Landroid_graphics_Canvas_Handler ()
		{
			if (cb_onDraw_Landroid_graphics_Canvas_ == null)
				cb_onDraw_Landroid_graphics_Canvas_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnDraw_Landroid_graphics_Canvas_);
			return cb_onDraw_Landroid_graphics_Canvas_;
		}

		static void n_OnDraw_Landroid_graphics_Canvas_ (IntPtr jnienv, IntPtr native__this, IntPtr native_canvas)
		{
			global::IO.Caltatec.Croppingview.PinView __this = global::Java.Lang.Object.GetObject<global::IO.Caltatec.Croppingview.PinView> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// canvas is null if Java passed null.
			global::Android.Graphics.Canvas? canvas = global::Java.Lang.Object.GetObject<global::Android.Graphics.Canvas> (native_canvas, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.OnDraw (canvas);
		}

		[global::Android.Runtime.Register ("onDraw", "(Landroid/graphics/Canvas;)V", "GetOnDraw_Landroid_graphics_Canvas_Handler")]
		public virtual unsafe void OnDraw (global::Android.Graphics.Canvas? canvas)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (canvas);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onDraw.(Landroid/graphics/Canvas;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (canvas);
			}
		}

		/// <summary>
		/// Each add appends value to one adapter's Handler. The adapter is held only weakly. It is
		/// made by __CreateIOnPinClickListenerImplementor and registered through
		/// AddOnPinClickListener the first time, or again after the old one has been collected.
		/// </summary>
		public event global::System.EventHandler<global::IO.Caltatec.Croppingview.PinClickEventArgs> PinClick {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::IO.Caltatec.Croppingview.IOnPinClickListener, global::IO.Caltatec.Croppingview.IOnPinClickListenerImplementor> (
						ref weak_implementor_AddOnPinClickListener,
						__CreateIOnPinClickListenerImplementor,
						AddOnPinClickListener,
						(__h) => __h.Handler += value);
			}
			// Remove subtracts the handler. Once __IsEmpty reports no handlers left, the helper
			// runs the supplied unregister step, and that step always throws
			// NotSupportedException, so removing the last handler ends in that exception.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::IO.Caltatec.Croppingview.IOnPinClickListener, global::IO.Caltatec.Croppingview.IOnPinClickListenerImplementor> (
						ref weak_implementor_AddOnPinClickListener,
						global::IO.Caltatec.Croppingview.IOnPinClickListenerImplementor.__IsEmpty,
						(__v) => throw new global::System.NotSupportedException ("Cannot unregister from IO.Caltatec.Croppingview.IOnPinClickListener.AddOnPinClickListener"),
						(__h) => __h.Handler -= value);
			}
		}

		/// <summary>
		/// The adapter keeps this view as the sender passed to PinClick handlers.
		/// </summary>
		IOnPinClickListenerImplementor __CreateIOnPinClickListenerImplementor ()
		{
			return new global::IO.Caltatec.Croppingview.IOnPinClickListenerImplementor (this);
		}

		[global::Android.Runtime.Register ("SIZE_VIEW_DP")]
		public const float SizeViewDp = (float) 40f;

		static Delegate? cb_setRecognition_Landroid_graphics_RectF_;

		static Delegate GetSetRecognition_Landroid_graphics_RectF_Handler ()
		{
			if (cb_setRecognition_Landroid_graphics_RectF_ == null)
				cb_setRecognition_Landroid_graphics_RectF_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetRecognition_Landroid_graphics_RectF_);
			return cb_setRecognition_Landroid_graphics_RectF_;
		}

		/// <summary>
		/// Same pattern as the other callbacks: handles are wrapped without ownership, a zero
		/// region handle becomes null, then the virtual method runs.
		/// </summary>
		static void n_SetRecognition_Landroid_graphics_RectF_ (IntPtr jnienv, IntPtr native__this, IntPtr native_region)
		{
			global::IO.Caltatec.Croppingview.PinView __this = global::Java.Lang.Object.GetObject<global::IO.Caltatec.Croppingview.PinView> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Android.Graphics.RectF? region = global::Java.Lang.Object.GetObject<global::Android.Graphics.RectF> (native_region, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.SetRecognition (region);
		}

		[global::Android.Runtime.Register ("setRecognition", "(Landroid/graphics/RectF;)V", "GetSetRecognition_Landroid_graphics_RectF_Handler")]
		public virtual unsafe void SetRecognition (global::Android.Graphics.RectF? region)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (region);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setRecognition.(Landroid/graphics/RectF;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (region);
			}
		}

		/// <summary>
		/// Held weakly. The add path creates a new adapter whenever this reference is empty or its
		/// target has been collected.
		/// </summary>
		private System.WeakReference? weak_implementor_AddOnPinClickListener;
	}
}
