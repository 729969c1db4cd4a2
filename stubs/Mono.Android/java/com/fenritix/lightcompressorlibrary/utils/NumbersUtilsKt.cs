// Stand-in for com.fenritix.lightcompressorlibrary.utils.NumbersUtilsKt of the video-compressor
// library (Java side): sizes rounded to what encoders take, and unsigned box fields as Java numbers.
using System;

namespace com.fenritix.lightcompressorlibrary.utils
{
    public static class NumbersUtilsKt
    {
        /// <summary>The value scaled by the factor, rounded to a multiple of 16.</summary>
        public static int generateWidthHeightValue(double value, double factor) => (int) Math.Round(value * factor / 16, MidpointRounding.AwayFromZero) * 16;

        public static int uInt32ToInt(int uInt32) => uInt32 >= 0 ? uInt32 : throw new Java.Lang.IllegalArgumentException("uInt32 value is too large for an Int");
        public static int uInt32ToInt(long uInt32) => uInt32 is >= 0 and <= int.MaxValue ? (int) uInt32 : throw new Java.Lang.IllegalArgumentException("uInt32 value is out of the Int range");
        public static long uInt32ToLong(int int32) => int32 & 0xFFFFFFFFL;
        public static long uInt64ToLong(long uInt64) => uInt64 >= 0 ? uInt64 : throw new Java.Lang.IllegalArgumentException("uInt64 value is too large for a Long");
    }
}
