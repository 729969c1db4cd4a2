/*
 * Exposes the Java enum io/caltatec/croppingview/cropwindow/handle/Handle to managed code as a
 * sealed peer class. Nine static properties each read one enum constant's static field through the
 * shared _members table and wrap the reference that comes back. ValueOf and Values call the enum's
 * static lookup methods. The two UpdateCropWindow overloads forward a point, two rectangles and a
 * snap radius to the Java instance method of the constant they are called on. Every member builds
 * a "name.signature" id, packs its arguments into a stack array of JNI values in signature order,
 * and lets _members resolve and invoke the Java member.
 */
#nullable restore
using System;
using Java.Interop;
using Android.Runtime;


namespace IO.Caltatec.Croppingview.Cropwindow.Handle {
	/// <summary>
	/// DoNotGenerateAcw=true marks this as a wrapper for an existing Java class, so no Java
	/// callable wrapper is produced for it. The registered name must match the Java class exactly,
	/// or every lookup made through _members fails.
	/// </summary>
	[global::Android.Runtime.Register ("io/caltatec/croppingview/cropwindow/handle/Handle", DoNotGenerateAcw=true)]
	public sealed class HandleCls : global::Java.Lang.Enum {

		[global::Android.Runtime.Register ("BOTTOM")]
		public static global::IO.Caltatec.Croppingview.Cropwindow.Handle.HandleCls? Bottom {
			// Each read looks the constant up again through JNI instead of caching it. The text
			// after the dot in the id is the field's JNI type descriptor, and it must name the
			// enum class or the field lookup fails.
			get {
				const string __id = "BOTTOM.Lio/caltatec/croppingview/cropwindow/handle/Handle;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// TransferLocalRef hands the local reference from GetObjectValue to the wrapper,
				// which releases it, so no DeleteLocalRef follows. A zero handle yields null,
				// which is why the property type is nullable.
				var __r = global::Java.Lang.Object.GetObject<global::IO.Caltatec.Croppingview.Cropwindow.Handle.HandleCls> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				return __r;
			}
		}

		[global::Android.Runtime.Register ("BOTTOM_LEFT")]
		public static global::IO.Caltatec.Croppingview.Cropwindow.Handle.HandleCls? BottomLeft {
			// The same pattern as Bottom; only the field name inside the id differs, and it must
			// match the Java constant's name exactly.
			get {
				const string __id = "BOTTOM_LEFT.Lio/caltatec/croppingview/cropwindow/handle/Handle;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				var __r = global::Java.Lang.Object.GetObject<global::IO.Caltatec.Croppingview.Cropwindow.Handle.HandleCls> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				return __r;
			}
		}

		[global::Android.Runtime.Register ("BOTTOM_RIGHT")]
		public static global::IO.Caltatec.Croppingview.Cropwindow.Handle.HandleCls? BottomRight {
			get {
				const string __id = "BOTTOM_RIGHT.Lio/caltatec/croppingview/cropwindow/handle/Handle;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				var __r = global::Java.Lang.Object.GetObject<global::IO.Caltatec.Croppingview.Cropwindow.Handle.HandleCls> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				return __r;
			}
		}

		[global::Android.Runtime.Register ("CENTER")]
		public static global::IO.Caltatec.Croppingview.Cropwindow.Handle.HandleCls? Center {
			get {
				const string __id = "CENTER.Lio/caltatec/croppingview/cropwindow/handle/Handle;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				var __r = global::Java.Lang.Object.GetObject<global::IO.Caltatec.Croppingview.Cropwindow.Handle.HandleCls> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				return __r;
			}
		}

		[global::Android.Runtime.Register ("LEFT")]
		public static global::IO.Caltatec.Croppingview.Cropwindow.Handle.HandleCls? Left {
			get {
				const string __id = "LEFT.Lio/caltatec/croppingview/cropwindow/handle/Handle;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				var __r = global::Java.Lang.Object.GetObject<global::IO.Caltatec.Croppingview.Cropwindow.Handle.HandleCls> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				return __r;
			}
		}

		[global::Android.Runtime.Register ("RIGHT")]
		public static global::IO.Caltatec.Croppingview.Cropwindow.Handle.HandleCls? Right {
			get {
				const string __id = "RIGHT.Lio/caltatec/croppingview/cropwindow/handle/Handle;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				var __r = global::Java.Lang.Object.GetObject<global::IO.Caltatec.Croppingview.Cropwindow.Handle.HandleCls> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				return __r;
			}
		}

		[global::Android.Runtime.Register ("TOP")]
		public static global::IO.Caltatec.Croppingview.Cropwindow.Handle.HandleCls? Top {
			get {
				const string __id = "TOP.Lio/caltatec/croppingview/cropwindow/handle/Handle;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				var __r = global::Java.Lang.Object.GetObject<global::IO.Caltatec.Croppingview.Cropwindow.Handle.HandleCls> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				return __r;
			}
		}

		[global::Android.Runtime.Register ("TOP_LEFT")]
		public static global::IO.Caltatec.Croppingview.Cropwindow.Handle.HandleCls? TopLeft {
			get {
				const string __id = "TOP_LEFT.Lio/caltatec/croppingview/cropwindow/handle/Handle;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				var __r = global::Java.Lang.Object.GetObject<global::IO.Caltatec.Croppingview.Cropwindow.Handle.HandleCls> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				return __r;
			}
		}

		[global::Android.Runtime.Register ("TOP_RIGHT")]
		public static global::IO.Caltatec.Croppingview.Cropwindow.Handle.HandleCls? TopRight {
			get {
				const string __id = "TOP_RIGHT.Lio/caltatec/croppingview/cropwindow/handle/Handle;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				var __r = global::Java.Lang.Object.GetObject<global::IO.Caltatec.Croppingview.Cropwindow.Handle.HandleCls> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				return __r;
			}
		}

		/// <summary>
		/// The JNI class handle of the Java enum, taken from _members, so it is available once the
		/// type's static initializer has run.
		/// </summary>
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
		/// Wraps an existing Java enum constant. It is internal because instances come only from
		/// the static properties, ValueOf or Values, and are never created from managed code.
		/// </summary>
		internal HandleCls (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Signature (FFLRectF;LRectF;F)V means float, float, RectF, RectF, float, returning void,
		/// which is why five argument slots are allocated in exactly that order.
		/// </summary>
		[global::Android.Runtime.Register ("updateCropWindow", "(FFLandroid/graphics/RectF;Landroid/graphics/RectF;F)V", "")]
		public unsafe void UpdateCropWindow (float x, float y, global::Android.Graphics.RectF? rectF, global::Android.Graphics.RectF? viewRectF, float snapRadius)
		{
			const string __id = "updateCropWindow.(FFLandroid/graphics/RectF;Landroid/graphics/RectF;F)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (x);
				__args [1] = new JniArgumentValue (y);
				// A null RectF is passed as a zero handle, which Java receives as null.
				__args [2] = new JniArgumentValue ((rectF == null) ? IntPtr.Zero : rectF.Handle);
				__args [3] = new JniArgumentValue ((viewRectF == null) ? IntPtr.Zero : viewRectF.Handle);
				__args [4] = new JniArgumentValue (snapRadius);
				// InvokeAbstractVoidMethod dispatches virtually on the Java object, so the
				// implementation that the constant's Java class provides is the one that runs.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// KeepAlive holds both managed rectangles until the call returns, so a collection
				// cannot release their Java handles while Java is still using them.
				global::System.GC.KeepAlive (rectF);
				global::System.GC.KeepAlive (viewRectF);
			}
		}

		/// <summary>
		/// This overload inserts targetAspectRatio as the third float, which makes six slots for
		/// (FFFLRectF;LRectF;F)V. The packed values are read by position, so their order must
		/// follow the signature.
		/// </summary>
		[global::Android.Runtime.Register ("updateCropWindow", "(FFFLandroid/graphics/RectF;Landroid/graphics/RectF;F)V", "")]
		public unsafe void UpdateCropWindow (float x, float y, float targetAspectRatio, global::Android.Graphics.RectF? rectF, global::Android.Graphics.RectF? viewRectF, float snapRadius)
		{
			const string __id = "updateCropWindow.(FFFLandroid/graphics/RectF;Landroid/graphics/RectF;F)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (x);
				__args [1] = new JniArgumentValue (y);
				__args [2] = new JniArgumentValue (targetAspectRatio);
				__args [3] = new JniArgumentValue ((rectF == null) ? IntPtr.Zero : rectF.Handle);
				__args [4] = new JniArgumentValue ((viewRectF == null) ? IntPtr.Zero : viewRectF.Handle);
				__args [5] = new JniArgumentValue (snapRadius);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (rectF);
				global::System.GC.KeepAlive (viewRectF);
			}
		}

		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lio/caltatec/croppingview/cropwindow/handle/Handle;", "")]
		public static unsafe global::IO.Caltatec.Croppingview.Cropwindow.Handle.HandleCls? ValueOf (string? name)
		{
			const string __id = "valueOf.(Ljava/lang/String;)Lio/caltatec/croppingview/cropwindow/handle/Handle;";
			// NewString creates a Java string local reference that nothing else owns, so the
			// finally block deletes it even when the call throws.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Java's enum valueOf throws for a name that matches no constant, and that
				// exception surfaces from this call instead of a null result.
				return global::Java.Lang.Object.GetObject<global::IO.Caltatec.Croppingview.Cropwindow.Handle.HandleCls> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		[global::Android.Runtime.Register ("values", "()[Lio/caltatec/croppingview/cropwindow/handle/Handle;", "")]
		public static unsafe global::IO.Caltatec.Croppingview.Cropwindow.Handle.HandleCls[]? Values ()
		{
			const string __id = "values.()[Lio/caltatec/croppingview/cropwindow/handle/Handle;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// Java's values() returns an array; GetArray takes ownership of that array reference
			// and turns it into a managed array of HandleCls wrappers.
			return (global::IO.Caltatec.Croppingview.Cropwindow.Handle.HandleCls[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::IO.Caltatec.Croppingview.Cropwindow.Handle.HandleCls));
		}

		/// <summary>
		/// The member table is keyed by the JNI class name, and every id in this class is resolved
		/// through it. Being a static field, it is initialized before any member above can run.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/caltatec/croppingview/cropwindow/handle/Handle", typeof (HandleCls));
	}
}
