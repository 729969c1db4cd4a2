// Stand-in for io.caltatec.croppingview.util.HandleUtil of the crop-view library (Java side): which
// handle of the crop window a touch presses, and where the touch sits from that handle.
using Android.Graphics;
using io.caltatec.croppingview.cropwindow.handle;

namespace io.caltatec.croppingview.util
{
    public class HandleUtil
    {
        /// <summary>A corner within the target radius first, then an edge, then the inside of the window; else null.</summary>
        public static Handle? getPressedHandle(float x, float y, float left, float top, float right, float bottom, float targetRadius)
        {
            if (MathUtil.calculateDistance(x, y, left, top) <= targetRadius) return Handle.TOP_LEFT;
            if (MathUtil.calculateDistance(x, y, right, top) <= targetRadius) return Handle.TOP_RIGHT;
            if (MathUtil.calculateDistance(x, y, left, bottom) <= targetRadius) return Handle.BOTTOM_LEFT;
            if (MathUtil.calculateDistance(x, y, right, bottom) <= targetRadius) return Handle.BOTTOM_RIGHT;
            bool betweenLeftAndRight = x > left && x < right, betweenTopAndBottom = y > top && y < bottom;
            if (betweenLeftAndRight && System.Math.Abs(y - top) <= targetRadius) return Handle.TOP;
            if (betweenLeftAndRight && System.Math.Abs(y - bottom) <= targetRadius) return Handle.BOTTOM;
            if (betweenTopAndBottom && System.Math.Abs(x - left) <= targetRadius) return Handle.LEFT;
            if (betweenTopAndBottom && System.Math.Abs(x - right) <= targetRadius) return Handle.RIGHT;
            if (betweenLeftAndRight && betweenTopAndBottom) return Handle.CENTER;
            return null;
        }

        /// <summary>The offset from the touch to the point that the handle drags.</summary>
        public static void getOffset(Handle? handle, float x, float y, float left, float top, float right, float bottom, PointF touchOffsetOutput)
        {
            float hx = x, hy = y;
            if (handle == Handle.CENTER) {
                hx = (left + right) / 2;
                hy = (top + bottom) / 2;
            } else if (handle != null) {
                if (handle.MovesLeft) hx = left;
                if (handle.MovesRight) hx = right;
                if (handle.MovesTop) hy = top;
                if (handle.MovesBottom) hy = bottom;
            }
            touchOffsetOutput.Set(hx - x, hy - y);
        }

        /// <summary>Scales a rectangle given in a source size to the same place in a destination size.</summary>
        public static void normalizeRectF(RectF rectF, int srcWidth, int srcHeight, int destWidth, int destHeight)
        {
            float sx = (float) destWidth / srcWidth, sy = (float) destHeight / srcHeight;
            rectF.Set(rectF.Left * sx, rectF.Top * sy, rectF.Right * sx, rectF.Bottom * sy);
        }
    }
}
