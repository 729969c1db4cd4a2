/*
 * Managed peer for the Java class io/caltatec/croppingview/util/MathUtil. It exposes one static
 * method that takes two points as four floats and returns a float, plus constructors that either
 * create a new Java instance or wrap an existing one.
 */
#nullable restore
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Caltatec.Croppingview.Util {
	[global::Android.Runtime.Register ("io/caltatec/croppingview/util/MathUtil", DoNotGenerateAcw=true)]
	public class MathUtil : global::Java.Lang.Object {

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
		/// Wraps an existing Java MathUtil object handed over by the runtime.
		/// </summary>
		protected MathUtil (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe MathUtil () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A peer that already has a Java object attached does not create another.
			if (Handle != IntPtr.Zero)
				return;

			try {
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// The arguments go as x1, y1, x2, y2 under the signature (FFFF)F. InvokeSingleMethod
		/// returns the Java float directly, so there is no reference to release and no KeepAlive is
		/// needed.
		/// </summary>
		[global::Android.Runtime.Register ("calculateDistance", "(FFFF)F", "")]
		public static unsafe float CalculateDistance (float x1, float y1, float x2, float y2)
		{
			const string __id = "calculateDistance.(FFFF)F";
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue (x1);
			__args [1] = new JniArgumentValue (y1);
			__args [2] = new JniArgumentValue (x2);
			__args [3] = new JniArgumentValue (y2);
			var __rm = _members.StaticMethods.InvokeSingleMethod (__id, __args);
			return __rm;
		}

		/// <summary>
		/// The calculateDistance id resolves against this table, which is bound to the MathUtil
		/// Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/caltatec/croppingview/util/MathUtil", typeof (MathUtil));
	}
}
