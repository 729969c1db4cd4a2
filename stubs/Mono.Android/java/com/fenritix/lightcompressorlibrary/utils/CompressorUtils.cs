// Stand-in for com.fenritix.lightcompressorlibrary.utils.CompressorUtils of the video-compressor
// library (Java side): the rules that turn a source video and a configuration into the encoder's
// output size, bitrate and format.
using System;
using System.Linq;
using Android.Media;
using com.fenritix.lightcompressorlibrary.video;

namespace com.fenritix.lightcompressorlibrary.utils
{
    public sealed class CompressorUtils
    {
        public static readonly CompressorUtils INSTANCE = new CompressorUtils();

        const double MinHeight = 640.0;
        const double MinWidth = 368.0;
        const int DefaultFrameRate = 30;
        const int IFrameInterval = 2;
        const int ColorFormatSurface = 0x7F000789;

        CompressorUtils() { }

        /// <summary>The first video (or audio) track of the extractor, or -1.</summary>
        public int findTrack(MediaExtractor extractor, bool isVideo)
        {
            for (int i = 0; i < extractor.TrackCount; i++) {
                var mime = extractor.GetTrackFormat(i).GetString(MediaFormat.KeyMime) ?? "";
                if (mime.StartsWith(isVideo ? "video/" : "audio/", StringComparison.Ordinal))
                    return i;
            }
            return -1;
        }

        /// <summary>The output size: the source's own, or scaled down the more the larger the source is.</summary>
        public Kotlin.Pair generateWidthAndHeight(double width, double height, bool keepOriginalResolution)
        {
            if (keepOriginalResolution)
                return Pair((int) Math.Round(width), (int) Math.Round(height));
            double larger = Math.Max(width, height);
            double factor = larger >= 1920 ? 0.5 : larger >= 1280 ? 0.75 : larger >= 960 ? 0.95 : 0.9;
            return Pair(NumbersUtilsKt.generateWidthHeightValue(width, factor), NumbersUtilsKt.generateWidthHeightValue(height, factor));
        }

        static Kotlin.Pair Pair(int first, int second) => new Kotlin.Pair(Java.Lang.Integer.ValueOf(first), Java.Lang.Integer.ValueOf(second));

        /// <summary>The quality's share of the source bitrate.</summary>
        public int getBitrate(int bitrate, VideoQuality quality) => (int) Math.Round(bitrate * quality.BitrateShare, MidpointRounding.AwayFromZero);

        public double prepareVideoHeight(MediaMetadataRetriever mediaMetadataRetriever) =>
            double.TryParse(mediaMetadataRetriever.ExtractMetadata(MetadataKey.VideoHeight), out var height) ? height : MinHeight;

        public double prepareVideoWidth(MediaMetadataRetriever mediaMetadataRetriever) =>
            double.TryParse(mediaMetadataRetriever.ExtractMetadata(MetadataKey.VideoWidth), out var width) ? width : MinWidth;

        public void printException(Java.Lang.Exception exception) => Console.Error.WriteLine("Compressor: " + exception);

        /// <summary>Sets the encoder's surface input, frame rate (given, else the source's, else 30), key-frame interval and bitrate.</summary>
        public void setOutputFileParameters(MediaFormat inputFormat, MediaFormat outputFormat, int newBitrate, Java.Lang.Integer? frameRate)
        {
            int rate = frameRate?.IntValue() ?? (inputFormat.ContainsKey(MediaFormat.KeyFrameRate) ? inputFormat.GetInteger(MediaFormat.KeyFrameRate) : DefaultFrameRate);
            outputFormat.SetInteger(MediaFormat.KeyColorFormat, ColorFormatSurface);
            outputFormat.SetInteger(MediaFormat.KeyFrameRate, rate);
            outputFormat.SetInteger(MediaFormat.KeyIFrameInterval, IFrameInterval);
            outputFormat.SetInteger(MediaFormat.KeyBitRate, newBitrate);
        }

        public Mp4Movie setUpMP4Movie(int rotation, Java.IO.File cacheFile)
        {
            var movie = new Mp4Movie();
            movie.setCacheFile(cacheFile);
            movie.setRotation(rotation);
            return movie;
        }

        /// <summary>Whether the device has a Qualcomm (QTI) AVC encoder.</summary>
        public bool hasQTI() => MediaCodecList.CodecNames.Any(n => n.Contains("qti.avc.encoder", StringComparison.OrdinalIgnoreCase) || n.Contains("qcom.video.encoder.avc", StringComparison.OrdinalIgnoreCase));
    }
}
