/*
 * Managed peer for the Java class io/caltatec/croppingview/util/HandleUtil, whose static methods
 * take a crop rectangle as separate left, top, right and bottom floats. GetPressedHandle sends a
 * touch point, the rectangle and a target radius, and returns a HandleCls constant or null.
 * GetOffset sends such a handle with a point and rectangle and returns void; its last argument is
 * a PointF passed by handle. NormalizeRectF passes a RectF with source and destination sizes. All
 * three resolve their Java method through _members by name and JNI signature.
 */
#nullable restore
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Caltatec.Croppingview.Util {
	[global::Android.Runtime.Register ("io/caltatec/croppingview/util/HandleUtil", DoNotGenerateAcw=true)]
	public class HandleUtil : global::Java.Lang.Object {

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
		/// Wraps an existing Java HandleUtil object; used by the runtime rather than by callers.
		/// </summary>
		protected HandleUtil (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe HandleUtil () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when this peer already has a Java object attached.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The handle must be set between StartCreateInstance and FinishCreateInstance,
				// because the finish step works on this instance.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// The eight slots follow (LHandle;FFFFFFLPointF;)V: handle, x, y, left, top, right,
		/// bottom, then the PointF. A null handle or PointF reaches Java as null.
		/// </summary>
		[global::Android.Runtime.Register ("getOffset", "(Lio/caltatec/croppingview/cropwindow/handle/Handle;FFFFFFLandroid/graphics/PointF;)V", "")]
		public static unsafe void GetOffset (global::IO.Caltatec.Croppingview.Cropwindow.Handle.HandleCls? handle, float x, float y, float left, float top, float right, float bottom, global::Android.Graphics.PointF? touchOffsetOutput)
		{
			const string __id = "getOffset.(Lio/caltatec/croppingview/cropwindow/handle/Handle;FFFFFFLandroid/graphics/PointF;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [8];
				__args [0] = new JniArgumentValue ((handle == null) ? IntPtr.Zero : handle.Handle);
				__args [1] = new JniArgumentValue (x);
				__args [2] = new JniArgumentValue (y);
				__args [3] = new JniArgumentValue (left);
				__args [4] = new JniArgumentValue (top);
				__args [5] = new JniArgumentValue (right);
				__args [6] = new JniArgumentValue (bottom);
				__args [7] = new JniArgumentValue ((touchOffsetOutput == null) ? IntPtr.Zero : touchOffsetOutput.Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// Both wrapped objects stay reachable until Java returns, so their handles remain
				// valid for the whole call.
				global::System.GC.KeepAlive (handle);
				global::System.GC.KeepAlive (touchOffsetOutput);
			}
		}

		[global::Android.Runtime.Register ("getPressedHandle", "(FFFFFFF)Lio/caltatec/croppingview/cropwindow/handle/Handle;", "")]
		public static unsafe global::IO.Caltatec.Croppingview.Cropwindow.Handle.HandleCls? GetPressedHandle (float x, float y, float left, float top, float right, float bottom, float targetRadius)
		{
			const string __id = "getPressedHandle.(FFFFFFF)Lio/caltatec/croppingview/cropwindow/handle/Handle;";
			// The seven floats are x, y, left, top, right, bottom, then targetRadius, in the order
			// of the signature (FFFFFFF).
			JniArgumentValue* __args = stackalloc JniArgumentValue [7];
			__args [0] = new JniArgumentValue (x);
			__args [1] = new JniArgumentValue (y);
			__args [2] = new JniArgumentValue (left);
			__args [3] = new JniArgumentValue (top);
			__args [4] = new JniArgumentValue (right);
			__args [5] = new JniArgumentValue (bottom);
			__args [6] = new JniArgumentValue (targetRadius);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			// The returned reference is wrapped as a HandleCls constant. A null return from Java
			// yields null, so callers must check it before using the handle.
			return global::Java.Lang.Object.GetObject<global::IO.Caltatec.Croppingview.Cropwindow.Handle.HandleCls> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Under (LRectF;IIII)V, the RectF handle is followed by srcWidth, srcHeight, destWidth and
		/// destHeight as Java ints. The method returns void, so the RectF is the only object Java
		/// receives to work on.
		/// </summary>
		[global::Android.Runtime.Register ("normalizeRectF", "(Landroid/graphics/RectF;IIII)V", "")]
		public static unsafe void NormalizeRectF (global::Android.Graphics.RectF? rectF, int srcWidth, int srcHeight, int destWidth, int destHeight)
		{
			const string __id = "normalizeRectF.(Landroid/graphics/RectF;IIII)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue ((rectF == null) ? IntPtr.Zero : rectF.Handle);
				__args [1] = new JniArgumentValue (srcWidth);
				__args [2] = new JniArgumentValue (srcHeight);
				__args [3] = new JniArgumentValue (destWidth);
				__args [4] = new JniArgumentValue (destHeight);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				global::System.GC.KeepAlive (rectF);
			}
		}

		/// <summary>
		/// Bound to the Java class name given here; every id in HandleUtil resolves against it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/caltatec/croppingview/util/HandleUtil", typeof (HandleUtil));
	}
}
