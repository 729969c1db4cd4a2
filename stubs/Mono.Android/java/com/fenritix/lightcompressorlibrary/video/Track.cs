// Stand-in for com.fenritix.lightcompressorlibrary.video.Track of the video-compressor library
// (Java side): one track of the muxed movie, its samples and which of them are key frames.
using System.Collections.Generic;
using System.Linq;
using Android.Media;

namespace com.fenritix.lightcompressorlibrary.video
{
    public sealed class Track
    {
        readonly List<Sample> samples = new List<Sample>();
        readonly List<long> syncSamples = new List<long>();
        readonly bool audio;

        public Track(int id, MediaFormat format, bool audio)
        {
            Id = id;
            Format = format;
            this.audio = audio;
        }

        internal int Id { get; }
        internal MediaFormat Format { get; }

        public bool isAudio() => audio;

        /// <summary>Adds a sample at the offset; a video key frame is a sync sample, by its 1-based number.</summary>
        public void addSample(long offset, MediaCodec.BufferInfo bufferInfo)
        {
            samples.Add(new Sample(offset, bufferInfo.Size));
            if (!audio && (bufferInfo.Flags & MediaCodec.BufferFlagKeyFrame) != 0)
                syncSamples.Add(samples.Count);
        }

        public long[] getSyncSamples() => syncSamples.ToArray();
    }
}
