// Stand-in for the Java interface io.caltatec.croppingview.OnPinClickListener of the crop-view library.
using Android.Graphics;

namespace io.caltatec.croppingview
{
    public interface OnPinClickListener
    {
        void pinClick(RectF region);
    }
}
