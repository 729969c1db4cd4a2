/*
 * Managed peer for the Java class io/caltatec/croppingview/util/PaintUtil, whose four static
 * methods each take an Android Resources object and return an android.graphics.Paint. They share
 * one pattern: pass the Resources handle, or a Java null, and call InvokeObjectMethod by name and
 * signature through _members. Each then wraps the returned local reference as a Paint and keeps
 * resources reachable until the call returns. Every call returns whatever Paint Java hands back;
 * nothing is cached on the managed side.
 */
#nullable restore
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Caltatec.Croppingview.Util {
	[global::Android.Runtime.Register ("io/caltatec/croppingview/util/PaintUtil", DoNotGenerateAcw=true)]
	public class PaintUtil : global::Java.Lang.Object {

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
		/// Wraps an existing Java PaintUtil object; the runtime supplies the reference and its
		/// ownership mode.
		/// </summary>
		protected PaintUtil (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe PaintUtil () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Creation is skipped when a Java object is already attached to this peer.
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
		/// The signature (LResources;)LPaint; has one object argument and one object result, hence
		/// a single argument slot.
		/// </summary>
		[global::Android.Runtime.Register ("newBorderPaint", "(Landroid/content/res/Resources;)Landroid/graphics/Paint;", "")]
		public static unsafe global::Android.Graphics.Paint? NewBorderPaint (global::Android.Content.Res.Resources? resources)
		{
			const string __id = "newBorderPaint.(Landroid/content/res/Resources;)Landroid/graphics/Paint;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((resources == null) ? IntPtr.Zero : resources.Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// TransferLocalRef gives the Paint wrapper ownership of the returned local
				// reference, and a null result from Java gives null.
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Paint> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the Resources wrapper alive until Java has finished with its handle.
				global::System.GC.KeepAlive (resources);
			}
		}

		/// <summary>
		/// This has the same shape as NewBorderPaint; only the Java method name inside the id
		/// differs.
		/// </summary>
		[global::Android.Runtime.Register ("newCornerPaint", "(Landroid/content/res/Resources;)Landroid/graphics/Paint;", "")]
		public static unsafe global::Android.Graphics.Paint? NewCornerPaint (global::Android.Content.Res.Resources? resources)
		{
			const string __id = "newCornerPaint.(Landroid/content/res/Resources;)Landroid/graphics/Paint;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((resources == null) ? IntPtr.Zero : resources.Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Paint> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (resources);
			}
		}

		[global::Android.Runtime.Register ("newGuidelinePaint", "(Landroid/content/res/Resources;)Landroid/graphics/Paint;", "")]
		public static unsafe global::Android.Graphics.Paint? NewGuidelinePaint (global::Android.Content.Res.Resources? resources)
		{
			const string __id = "newGuidelinePaint.(Landroid/content/res/Resources;)Landroid/graphics/Paint;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((resources == null) ? IntPtr.Zero : resources.Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Paint> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (resources);
			}
		}

		/// <summary>
		/// The method name in the id must match the Java method exactly; a mismatch surfaces as a
		/// lookup failure the first time this is called.
		/// </summary>
		[global::Android.Runtime.Register ("newSurroundingAreaOverlayPaint", "(Landroid/content/res/Resources;)Landroid/graphics/Paint;", "")]
		public static unsafe global::Android.Graphics.Paint? NewSurroundingAreaOverlayPaint (global::Android.Content.Res.Resources? resources)
		{
			const string __id = "newSurroundingAreaOverlayPaint.(Landroid/content/res/Resources;)Landroid/graphics/Paint;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((resources == null) ? IntPtr.Zero : resources.Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Paint> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (resources);
			}
		}

		/// <summary>
		/// Every PaintUtil id resolves against this table, which is bound to the Java class name
		/// given here.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/caltatec/croppingview/util/PaintUtil", typeof (PaintUtil));
	}
}
