// Stand-in for io.caltatec.croppingview.util.MathUtil of the crop-view library (Java side).
using System;

namespace io.caltatec.croppingview.util
{
    public class MathUtil
    {
        public static float calculateDistance(float x1, float y1, float x2, float y2)
        {
            float dx = x2 - x1, dy = y2 - y1;
            return (float) Math.Sqrt(dx * dx + dy * dy);
        }
    }
}
