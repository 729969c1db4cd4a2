// Stand-in for io.caltatec.croppingview.util.PaintUtil of the crop-view library (Java side): the
// paints of the crop window, with widths in dp of the given resources.
using Android.Content.Res;
using Android.Graphics;

namespace io.caltatec.croppingview.util
{
    public class PaintUtil
    {
        const int BorderColor = unchecked((int) 0xAAFFFFFF);
        const int CornerColor = unchecked((int) 0xFFFFFFFF);
        const int GuidelineColor = unchecked((int) 0xAAFFFFFF);
        const int SurroundingAreaColor = unchecked((int) 0xB0000000);

        static Paint Stroke(Resources resources, int color, float widthDp)
        {
            var paint = new Paint { Color = new Color(color), StrokeWidth = widthDp * resources.DisplayMetrics.Density, AntiAlias = true };
            paint.SetStyle(Paint.Style.Stroke);
            return paint;
        }

        public static Paint newBorderPaint(Resources resources) => Stroke(resources, BorderColor, 3);
        public static Paint newCornerPaint(Resources resources) => Stroke(resources, CornerColor, 5);
        public static Paint newGuidelinePaint(Resources resources) => Stroke(resources, GuidelineColor, 1);
        public static Paint newSurroundingAreaOverlayPaint(Resources resources) => new Paint { Color = new Color(SurroundingAreaColor) };
    }
}
