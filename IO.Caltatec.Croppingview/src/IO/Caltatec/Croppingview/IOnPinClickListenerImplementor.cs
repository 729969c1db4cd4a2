/*
 * Adapts the C# PinClick event to the Java listener interface. Each Java pinClick call arrives at
 * PinClick here, which raises Handler with the stored sender and the rectangle wrapped in
 * PinClickEventArgs.
 */
using Android.Runtime;

namespace IO.Caltatec.Croppingview {
	[global::Android.Runtime.Register ("mono/io/caltatec/croppingview/OnPinClickListenerImplementor")]
	internal sealed class IOnPinClickListenerImplementor : global::Java.Lang.Object, global::IO.Caltatec.Croppingview.IOnPinClickListener {
		object sender;

		public global::System.EventHandler<PinClickEventArgs>? Handler;

		public IOnPinClickListenerImplementor (object sender) : base (
			global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/io/caltatec/croppingview/OnPinClickListenerImplementor", "()V"),
			JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		public void PinClick (global::Android.Graphics.RectF? p0)
		{
			// Copying to a local first keeps a handler removed between the check and the call from
			// causing a null invocation.
			var __h = Handler;
			if (__h != null)
				__h (sender, new PinClickEventArgs (p0));
		}

		/// <summary>
		/// Lets the event's remove path tell when no handlers are left.
		/// </summary>
		internal static bool __IsEmpty (IOnPinClickListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}
