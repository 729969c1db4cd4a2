/*
 * Managed peer for the Java class io/caltatec/croppingview/util/AspectRatioUtil. Its static
 * methods take rectangle edges or a size together with a target aspect ratio and return one float.
 * Each method packs its floats, or a RectF handle, into a stack array in the order of its JNI
 * signature. It then calls InvokeSingleMethod through the shared _members table and returns the
 * Java float unchanged. The public constructor creates a new Java instance, and the protected one
 * wraps an existing reference.
 */
#nullable restore
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Caltatec.Croppingview.Util {
	[global::Android.Runtime.Register ("io/caltatec/croppingview/util/AspectRatioUtil", DoNotGenerateAcw=true)]
	public class AspectRatioUtil : global::Java.Lang.Object {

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
		/// Used by the runtime to wrap a Java object that already exists; transfer says whether the
		/// wrapper takes over the reference.
		/// </summary>
		protected AspectRatioUtil (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe AspectRatioUtil () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already attached to this peer, no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// GetType() is passed so that a managed subclass gets its own Java type. SetHandle
				// binds the new object to this peer before FinishCreateInstance completes
				// construction with this instance as the target.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// The rectangle travels by handle under (Landroid/graphics/RectF;)F. A null rect becomes a
		/// Java null, and KeepAlive keeps rect reachable until the float comes back.
		/// </summary>
		[global::Android.Runtime.Register ("calculateAspectRatio", "(Landroid/graphics/RectF;)F", "")]
		public static unsafe float CalculateAspectRatio (global::Android.Graphics.RectF? rect)
		{
			const string __id = "calculateAspectRatio.(Landroid/graphics/RectF;)F";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((rect == null) ? IntPtr.Zero : rect.Handle);
				var __rm = _members.StaticMethods.InvokeSingleMethod (__id, __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (rect);
			}
		}

		/// <summary>
		/// This overload shares the Java method name with the RectF version and is told apart only
		/// by the signature (FFFF)F: four floats in left, top, right, bottom order.
		/// </summary>
		[global::Android.Runtime.Register ("calculateAspectRatio", "(FFFF)F", "")]
		public static unsafe float CalculateAspectRatio (float left, float top, float right, float bottom)
		{
			const string __id = "calculateAspectRatio.(FFFF)F";
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue (left);
			__args [1] = new JniArgumentValue (top);
			__args [2] = new JniArgumentValue (right);
			__args [3] = new JniArgumentValue (bottom);
			var __rm = _members.StaticMethods.InvokeSingleMethod (__id, __args);
			return __rm;
		}

		/// <summary>
		/// CalculateBottom, CalculateLeft, CalculateRight and CalculateTop each leave out the edge
		/// named by the method and pass the other three in left, top, right, bottom order, followed
		/// by the ratio. For example, CalculateLeft sends top, right, bottom, targetAspectRatio.
		/// Reordering the slots would silently feed Java the wrong edges, because floats are read
		/// positionally.
		/// </summary>
		[global::Android.Runtime.Register ("calculateBottom", "(FFFF)F", "")]
		public static unsafe float CalculateBottom (float left, float top, float right, float targetAspectRatio)
		{
			const string __id = "calculateBottom.(FFFF)F";
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue (left);
			__args [1] = new JniArgumentValue (top);
			__args [2] = new JniArgumentValue (right);
			__args [3] = new JniArgumentValue (targetAspectRatio);
			var __rm = _members.StaticMethods.InvokeSingleMethod (__id, __args);
			return __rm;
		}

		/// <summary>
		/// The two-float signature (FF)F takes width first and targetAspectRatio second.
		/// </summary>
		[global::Android.Runtime.Register ("calculateHeight", "(FF)F", "")]
		public static unsafe float CalculateHeight (float width, float targetAspectRatio)
		{
			const string __id = "calculateHeight.(FF)F";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (width);
			__args [1] = new JniArgumentValue (targetAspectRatio);
			var __rm = _members.StaticMethods.InvokeSingleMethod (__id, __args);
			return __rm;
		}

		[global::Android.Runtime.Register ("calculateLeft", "(FFFF)F", "")]
		public static unsafe float CalculateLeft (float top, float right, float bottom, float targetAspectRatio)
		{
			const string __id = "calculateLeft.(FFFF)F";
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue (top);
			__args [1] = new JniArgumentValue (right);
			__args [2] = new JniArgumentValue (bottom);
			__args [3] = new JniArgumentValue (targetAspectRatio);
			var __rm = _members.StaticMethods.InvokeSingleMethod (__id, __args);
			return __rm;
		}

		[global::Android.Runtime.Register ("calculateRight", "(FFFF)F", "")]
		public static unsafe float CalculateRight (float left, float top, float bottom, float targetAspectRatio)
		{
			const string __id = "calculateRight.(FFFF)F";
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue (left);
			__args [1] = new JniArgumentValue (top);
			__args [2] = new JniArgumentValue (bottom);
			__args [3] = new JniArgumentValue (targetAspectRatio);
			var __rm = _members.StaticMethods.InvokeSingleMethod (__id, __args);
			return __rm;
		}

		[global::Android.Runtime.Register ("calculateTop", "(FFFF)F", "")]
		public static unsafe float CalculateTop (float left, float right, float bottom, float targetAspectRatio)
		{
			const string __id = "calculateTop.(FFFF)F";
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue (left);
			__args [1] = new JniArgumentValue (right);
			__args [2] = new JniArgumentValue (bottom);
			__args [3] = new JniArgumentValue (targetAspectRatio);
			var __rm = _members.StaticMethods.InvokeSingleMethod (__id, __args);
			return __rm;
		}

		/// <summary>
		/// This mirrors CalculateHeight: height goes first and targetAspectRatio second, under the
		/// same (FF)F shape.
		/// </summary>
		[global::Android.Runtime.Register ("calculateWidth", "(FF)F", "")]
		public static unsafe float CalculateWidth (float height, float targetAspectRatio)
		{
			const string __id = "calculateWidth.(FF)F";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (height);
			__args [1] = new JniArgumentValue (targetAspectRatio);
			var __rm = _members.StaticMethods.InvokeSingleMethod (__id, __args);
			return __rm;
		}

		/// <summary>
		/// All ids above are resolved against this table, which is bound to the Java class name
		/// given here.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/caltatec/croppingview/util/AspectRatioUtil", typeof (AspectRatioUtil));
	}
}
