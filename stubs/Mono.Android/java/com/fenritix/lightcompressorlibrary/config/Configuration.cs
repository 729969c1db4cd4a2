// Stand-in for the Kotlin data class com.fenritix.lightcompressorlibrary.config.Configuration of the
// video-compressor library: what a compression aims at, with the data class's members.
using System;
using Java.Lang;

namespace com.fenritix.lightcompressorlibrary.config
{
    public sealed class Configuration
    {
        public Configuration() : this(VideoQuality.MEDIUM, null, true, null, false, false, null, null) { }

        public Configuration(VideoQuality quality, Integer? frameRate, bool isMinBitrateCheckEnabled, Integer? videoBitrate, bool disableAudio, bool keepOriginalResolution, Java.Lang.Double? videoHeight, Java.Lang.Double? videoWidth)
        {
            this.quality = quality;
            this.frameRate = frameRate;
            minBitrateCheckEnabled = isMinBitrateCheckEnabled;
            this.videoBitrate = videoBitrate;
            this.disableAudio = disableAudio;
            this.keepOriginalResolution = keepOriginalResolution;
            this.videoHeight = videoHeight;
            this.videoWidth = videoWidth;
        }

        VideoQuality quality;
        Integer? frameRate;
        bool minBitrateCheckEnabled;
        Integer? videoBitrate;
        bool disableAudio;
        readonly bool keepOriginalResolution;
        Java.Lang.Double? videoHeight;
        Java.Lang.Double? videoWidth;

        public VideoQuality getQuality() => quality;
        public void setQuality(VideoQuality value) => quality = value;
        public Integer? getFrameRate() => frameRate;
        public void setFrameRate(Integer? value) => frameRate = value;
        public bool isMinBitrateCheckEnabled() => minBitrateCheckEnabled;
        public void setMinBitrateCheckEnabled(bool value) => minBitrateCheckEnabled = value;
        public Integer? getVideoBitrate() => videoBitrate;
        public void setVideoBitrate(Integer? value) => videoBitrate = value;
        public bool getDisableAudio() => disableAudio;
        public void setDisableAudio(bool value) => disableAudio = value;
        public bool getKeepOriginalResolution() => keepOriginalResolution;
        public Java.Lang.Double? getVideoHeight() => videoHeight;
        public void setVideoHeight(Java.Lang.Double? value) => videoHeight = value;
        public Java.Lang.Double? getVideoWidth() => videoWidth;
        public void setVideoWidth(Java.Lang.Double? value) => videoWidth = value;

        public VideoQuality component1() => quality;
        public Integer? component2() => frameRate;
        public bool component3() => minBitrateCheckEnabled;
        public Integer? component4() => videoBitrate;
        public bool component5() => disableAudio;
        public bool component6() => keepOriginalResolution;
        public Java.Lang.Double? component7() => videoHeight;
        public Java.Lang.Double? component8() => videoWidth;

        public Configuration copy(VideoQuality quality, Integer? frameRate, bool isMinBitrateCheckEnabled, Integer? videoBitrate, bool disableAudio, bool keepOriginalResolution, Java.Lang.Double? videoHeight, Java.Lang.Double? videoWidth) =>
            new Configuration(quality, frameRate, isMinBitrateCheckEnabled, videoBitrate, disableAudio, keepOriginalResolution, videoHeight, videoWidth);

        public override bool Equals(object? other) => other is Configuration o && ReferenceEquals(quality, o.quality) && Equals(frameRate, o.frameRate)
            && minBitrateCheckEnabled == o.minBitrateCheckEnabled && Equals(videoBitrate, o.videoBitrate) && disableAudio == o.disableAudio
            && keepOriginalResolution == o.keepOriginalResolution && Equals(videoHeight, o.videoHeight) && Equals(videoWidth, o.videoWidth);

        public override int GetHashCode()
        {
            int hash = quality.GetHashCode();
            foreach (var value in new object?[] { frameRate, minBitrateCheckEnabled, videoBitrate, disableAudio, keepOriginalResolution, videoHeight, videoWidth })
                hash = 31 * hash + (value is bool b ? (b ? 1231 : 1237) : value?.GetHashCode() ?? 0);
            return hash;
        }

        public override string ToString() =>
            $"Configuration(quality={quality}, frameRate={Text(frameRate)}, isMinBitrateCheckEnabled={Text(minBitrateCheckEnabled)}, videoBitrate={Text(videoBitrate)}, " +
            $"disableAudio={Text(disableAudio)}, keepOriginalResolution={Text(keepOriginalResolution)}, videoHeight={Text(videoHeight)}, videoWidth={Text(videoWidth)})";

        static string Text(object? value) => value is bool b ? (b ? "true" : "false") : value?.ToString() ?? "null";
    }
}
