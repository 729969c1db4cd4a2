// Stand-in for the Java enum com.fenritix.lightcompressorlibrary.VideoQuality of the video-compressor
// library: each quality keeps its share of the source bitrate.
using System;

namespace com.fenritix.lightcompressorlibrary
{
    /// <summary>
    /// Unlike a Java enum, this class has no name(), ordinal() or compareTo(); only ToString gives
    /// a constant's name.
    /// </summary>
    public sealed class VideoQuality
    {
        public static readonly VideoQuality VERY_HIGH = new VideoQuality("VERY_HIGH", 0.6);
        public static readonly VideoQuality HIGH = new VideoQuality("HIGH", 0.4);
        public static readonly VideoQuality MEDIUM = new VideoQuality("MEDIUM", 0.3);
        public static readonly VideoQuality LOW = new VideoQuality("LOW", 0.2);
        public static readonly VideoQuality VERY_LOW = new VideoQuality("VERY_LOW", 0.1);

        static readonly VideoQuality[] All = { VERY_HIGH, HIGH, MEDIUM, LOW, VERY_LOW };

        readonly string name;

        VideoQuality(string name, double bitrateShare)
        {
            this.name = name;
            BitrateShare = bitrateShare;
        }

        internal double BitrateShare { get; }

        public static VideoQuality[] values() => (VideoQuality[]) All.Clone();

        public static VideoQuality valueOf(string value)
        {
            if (value == null)
                throw new Java.Lang.NullPointerException("Name is null");
            return Array.Find(All, q => q.name == value) ?? throw new Java.Lang.IllegalArgumentException("No enum constant com.fenritix.lightcompressorlibrary.VideoQuality." + value);
        }

        public override string ToString() => name;
    }
}
