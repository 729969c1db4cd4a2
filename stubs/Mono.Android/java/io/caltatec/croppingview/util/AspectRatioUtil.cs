// Stand-in for io.caltatec.croppingview.util.AspectRatioUtil of the crop-view library (Java side):
// an aspect ratio is width / height, and each edge or size follows from the others and the ratio.
using Android.Graphics;

namespace io.caltatec.croppingview.util
{
    public class AspectRatioUtil
    {
        public static float calculateAspectRatio(float left, float top, float right, float bottom) => (right - left) / (bottom - top);
        public static float calculateAspectRatio(RectF rect) => rect.Width() / rect.Height();
        public static float calculateLeft(float top, float right, float bottom, float targetAspectRatio) => right - targetAspectRatio * (bottom - top);
        public static float calculateTop(float left, float right, float bottom, float targetAspectRatio) => bottom - (right - left) / targetAspectRatio;
        public static float calculateRight(float left, float top, float bottom, float targetAspectRatio) => left + targetAspectRatio * (bottom - top);
        public static float calculateBottom(float left, float top, float right, float targetAspectRatio) => top + (right - left) / targetAspectRatio;
        public static float calculateWidth(float height, float targetAspectRatio) => targetAspectRatio * height;
        public static float calculateHeight(float width, float targetAspectRatio) => width / targetAspectRatio;
    }
}
