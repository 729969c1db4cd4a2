/*
 * Carries the rectangle reported by a pin click to PinClick event handlers; the rectangle may be
 * null.
 */
namespace IO.Caltatec.Croppingview {
	public class PinClickEventArgs : global::System.EventArgs {
		global::Android.Graphics.RectF? p0;

		public PinClickEventArgs (global::Android.Graphics.RectF? p0)
		{
			this.p0 = p0;
		}

		public global::Android.Graphics.RectF? P0 {
			get { return p0; }
		}
	}
}
