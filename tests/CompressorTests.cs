/*
 * Runs the video compressor library on small MP4 files written by TestVideo. VideoCompressor.Start
 * handles its URIs one after another and reports to Listener, which records start, progress and
 * one terminal event per URI. Listener completes Done after the expected number of terminal
 * events, and each test awaits Done with a timeout before checking events and output files. Other
 * tests cover the streamable rewrite that puts moov ahead of mdat, and the Configuration, Sample
 * and Result data classes. The rest covers the size, bitrate, track and number helpers and the
 * muxer's mdat box and sync samples.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Android.Media;
using Com.Fenritix.Lightcompressorlibrary;
using Com.Fenritix.Lightcompressorlibrary.Config;
using Com.Fenritix.Lightcompressorlibrary.Data;
using Com.Fenritix.Lightcompressorlibrary.Utils;
using Com.Fenritix.Lightcompressorlibrary.Video;
using Xunit;
using JDouble = Java.Lang.Double;
using JInteger = Java.Lang.Integer;

namespace Tests
{
    public class CompressorTests : IDisposable
    {
        /// <summary>
        /// Each test instance gets its own temporary folder, deleted with its contents by Dispose.
        /// </summary>
        readonly string folder = Directory.CreateTempSubdirectory("compressor").FullName;

        public void Dispose() => Directory.Delete(folder, true);

        /// <summary>
        /// Logs callbacks as strings such as "start 0" or "success 0 size path", so a whole run can
        /// be compared as one list.
        /// </summary>
        sealed class Listener : Java.Lang.Object, ICompressionListener
        {
            public readonly List<string> Events = new List<string>();
            public readonly List<float> Progress = new List<float>();
            public readonly TaskCompletionSource Done = new TaskCompletionSource();
            /// <summary>
            /// Invoked inside OnStart, letting a test act the moment a URI begins.
            /// </summary>
            public Action? OnStarted;
            readonly int expectedEnds;
            /// <summary>
            /// Terminal callbacks so far; Done is set when this reaches expectedEnds, so that count
            /// must match the run's success, failure and cancelled calls or the awaiting test times
            /// out.
            /// </summary>
            int ends;

            public Listener(int expectedEnds) { this.expectedEnds = expectedEnds; }

            void End(string e)
            {
                lock (Events) Events.Add(e);
                if (++ends == expectedEnds) Done.SetResult();
            }

            public void OnStart(int index) { lock (Events) Events.Add($"start {index}"); OnStarted?.Invoke(); }
            public void OnProgress(int index, float percent) { lock (Events) Progress.Add(percent); }
            public void OnSuccess(int index, long size, string? path) => End($"success {index} {size} {path}");
            public void OnFailure(int index, string? failureMessage) => End($"failure {index}");
            public void OnCancelled(int index) => End($"cancelled {index}");
        }

        /// <summary>
        /// Medium quality, no frame rate, minimum-bitrate check off, bitrate 1,000,000, audio kept,
        /// resolution not kept, height 720 and width 1280, in the order the data-class test
        /// asserts.
        /// </summary>
        static Configuration Unchecked() => new Configuration(VideoQuality.Medium, null, false, JInteger.ValueOf(1_000_000), false, false, JDouble.ValueOf(720), JDouble.ValueOf(1280));

        [Fact]
        public async Task CompressesEachUriInTurnAndReportsAMissingSource()
        {
            var source = TestVideo.Write(Path.Combine(folder, "in.mp4"));
            var saveAt = Path.Combine(folder, "out");
            // Two terminal events expected: a success for the real file and a failure for the
            // missing one.
            var listener = new Listener(2);
            var uris = new[] { Android.Net.Uri.FromFile(new Java.IO.File(source)), Android.Net.Uri.Parse("file://" + Path.Combine(folder, "missing.mp4")) };

            VideoCompressor.Start(new Android.Content.Context(), uris, saveAt, listener, Unchecked());
            await listener.Done.Task.WaitAsync(TimeSpan.FromSeconds(10));

            var output = Directory.GetFiles(saveAt).Single();
            // URIs are handled in turn: the second starts only after the first succeeds, and the
            // missing file fails without stopping the run.
            Assert.Equal(new[] { "start 0", $"success 0 {new FileInfo(output).Length} {output}", "start 1", "failure 1" }, listener.Events);
            // With these settings the output equals the source byte for byte.
            Assert.Equal(File.ReadAllBytes(source), File.ReadAllBytes(output));
            Assert.Equal(100f, listener.Progress.Last());
            // Progress never goes backwards and ends at 100.
            Assert.Equal(listener.Progress.OrderBy(p => p), listener.Progress);
        }

        [Fact]
        public async Task StreamableOutputHasItsMoovFirst()
        {
            var source = TestVideo.Write(Path.Combine(folder, "in.mp4"));
            var listener = new Listener(1);
            // The overload taking true and a folder writes a streamable file into that folder.
            VideoCompressor.Start(new Android.Content.Context(), new[] { Android.Net.Uri.FromFile(new Java.IO.File(source)) }, true, folder, listener, Unchecked());
            await listener.Done.Task.WaitAsync(TimeSpan.FromSeconds(10));

            // The output path is the last word of the success event.
            var output = listener.Events.Last().Split(' ').Last();
            Assert.Equal(folder, Path.GetDirectoryName(output));
            Assert.Equal(new[] { "ftyp", "moov", "mdat" }, TestVideo.TopLevel(output));

            // Already streamable, and audio disabled: the output still goes to the folder, its sound trak gone and the chunk offset moved back.
            var streamable = TestVideo.Write(Path.Combine(folder, "streamable.mp4"), streamable: true);
            listener = new Listener(1);
            VideoCompressor.Start(new Android.Content.Context(), new[] { Android.Net.Uri.FromFile(new Java.IO.File(streamable)) }, true, folder, listener,
                new Configuration(VideoQuality.Medium, null, false, JInteger.ValueOf(1_000_000), true, false, null, null));
            await listener.Done.Task.WaitAsync(TimeSpan.FromSeconds(10));
            output = listener.Events.Last().Split(' ').Last();
            var data = File.ReadAllBytes(output);
            Assert.Equal((folder, -1), (Path.GetDirectoryName(output), TestVideo.IndexOf(data, "soun")));
            // IndexOf finds mdat's type field, which sits after the 4-byte size, so +4 is the
            // first payload byte, where the chunk offset must point.
            Assert.Equal(TestVideo.IndexOf(data, "mdat") + 4, TestVideo.ChunkOffset(output));
        }

        [Fact]
        public async Task CancelStopsTheRun()
        {
            var source = TestVideo.Write(Path.Combine(folder, "in.mp4"));
            var uri = Android.Net.Uri.FromFile(new Java.IO.File(source));
            // Cancel is called as soon as the first URI starts, so one terminal event is awaited.
            var listener = new Listener(1) { OnStarted = VideoCompressor.Cancel };
            VideoCompressor.Start(new Android.Content.Context(), new[] { uri, uri }, Path.Combine(folder, "out"), listener, Unchecked());
            await listener.Done.Task.WaitAsync(TimeSpan.FromSeconds(10));
            // A short wait lets any late callback or file show up before the checks.
            await Task.Delay(200);

            // Only the first URI started and it was cancelled; the second never began and no file
            // was written.
            Assert.Equal(new[] { "start 0", "cancelled 0" }, listener.Events);
            Assert.Empty(Directory.GetFiles(Path.Combine(folder, "out")));
        }

        [Fact]
        public async Task ALowBitrateSourceFailsTheMinimumBitrateCheck()
        {
            // A 60 second source fails under the default Configuration, which has the
            // minimum-bitrate check on.
            var source = TestVideo.Write(Path.Combine(folder, "in.mp4"), durationMs: 60_000);
            var listener = new Listener(1);
            VideoCompressor.Start(new Android.Content.Context(), new[] { Android.Net.Uri.FromFile(new Java.IO.File(source)) }, folder, listener, new Configuration());
            await listener.Done.Task.WaitAsync(TimeSpan.FromSeconds(10));
            Assert.Equal(new[] { "start 0", "failure 0" }, listener.Events);
        }

        [Fact]
        public void ConfigurationIsADataClass()
        {
            // Arguments: quality, frame rate, bitrate check, bitrate, disable audio, keep
            // resolution, height, width; Component1 to Component8 follow the same order.
            var configuration = new Configuration(VideoQuality.High, JInteger.ValueOf(30), false, JInteger.ValueOf(2_000_000), true, true, JDouble.ValueOf(720), JDouble.ValueOf(1280));
            Assert.Same(VideoQuality.High, configuration.Quality);
            Assert.Equal((30, false, 2_000_000, true, true, 720.0, 1280.0), (configuration.FrameRate!.IntValue(), configuration.MinBitrateCheckEnabled,
                configuration.VideoBitrate!.IntValue(), configuration.DisableAudio, configuration.KeepOriginalResolution, configuration.VideoHeight!.DoubleValue(), configuration.VideoWidth!.DoubleValue()));
            Assert.Equal((VideoQuality.High, 30, false, 2_000_000, true, true, 720.0, 1280.0), (configuration.Component1(), configuration.Component2()!.IntValue(), configuration.Component3(),
                configuration.Component4()!.IntValue(), configuration.Component5(), configuration.Component6(), configuration.Component7()!.DoubleValue(), configuration.Component8()!.DoubleValue()));

            // Copy with equal values gives a new object that is equal and hashes alike; changed
            // values make it unequal.
            var copy = configuration.Copy(VideoQuality.High, JInteger.ValueOf(30), false, JInteger.ValueOf(2_000_000), true, true, JDouble.ValueOf(720), JDouble.ValueOf(1280))!;
            Assert.NotSame(configuration, copy);
            Assert.Equal(configuration, copy);
            Assert.Equal(configuration.GetHashCode(), copy.GetHashCode());
            Assert.NotEqual(configuration, configuration.Copy(VideoQuality.Low, null, false, null, true, true, null, null));
            Assert.Equal("Configuration(quality=HIGH, frameRate=30, isMinBitrateCheckEnabled=false, videoBitrate=2000000, disableAudio=true, keepOriginalResolution=true, videoHeight=720.0, videoWidth=1280.0)", configuration.ToString());

            // Properties are settable, and the bitrate may be set to null.
            configuration.Quality = VideoQuality.VeryLow;
            configuration.VideoBitrate = null;
            Assert.Equal((VideoQuality.VeryLow, null), (configuration.Quality, configuration.VideoBitrate));
            Assert.Equal("Configuration(quality=MEDIUM, frameRate=null, isMinBitrateCheckEnabled=true, videoBitrate=null, disableAudio=false, keepOriginalResolution=false, videoHeight=null, videoWidth=null)", new Configuration().ToString());
        }

        [Fact]
        public void StreamableVideoMovesMoovAheadOfMdatAndShiftsItsChunkOffsets()
        {
            var input = TestVideo.Write(Path.Combine(folder, "in.mp4"));
            var output = Path.Combine(folder, "out.mp4");
            Assert.True(StreamableVideo.Instance.Start(new Java.IO.File(input), new Java.IO.File(output)));

            Assert.Equal(new[] { "ftyp", "moov", "mdat" }, TestVideo.TopLevel(output));
            // moov now follows ftyp directly, so its size is the first four bytes after ftyp.
            var moovSize = TestVideo.ReadU32(File.ReadAllBytes(output), TestVideo.Ftyp.Length);
            // The chunk offset grows by exactly the moov size, since moov now sits before the
            // media data.
            Assert.Equal(TestVideo.ChunkOffset(input) + moovSize, TestVideo.ChunkOffset(output));
            var payload = TestVideo.Payload(16);
            // The first 16 bytes at the new offset equal TestVideo.Payload(16), and the file
            // length is unchanged.
            Assert.Equal(payload, File.ReadAllBytes(output).Skip((int) TestVideo.ChunkOffset(output)).Take(16));
            Assert.Equal(new FileInfo(input).Length, new FileInfo(output).Length);
        }

        [Fact]
        public void StreamableVideoLeavesStreamableFilesAndOtherFilesAlone()
        {
            var output = Path.Combine(folder, "out.mp4");
            var streamable = TestVideo.Write(Path.Combine(folder, "streamable.mp4"), streamable: true);
            var text = Path.Combine(folder, "text.mp4");
            File.WriteAllText(text, "no video here");
            // Already streamable, not an MP4, or missing: each returns false and no output file is
            // created.
            Assert.False(StreamableVideo.Instance.Start(new Java.IO.File(streamable), new Java.IO.File(output)));
            Assert.False(StreamableVideo.Instance.Start(new Java.IO.File(text), new Java.IO.File(output)));
            Assert.False(StreamableVideo.Instance.Start(new Java.IO.File(Path.Combine(folder, "missing.mp4")), new Java.IO.File(output)));
            Assert.False(File.Exists(output));
        }

        [Fact]
        public void CompressorUtilsRules()
        {
            var utils = CompressorUtils.Instance;
            // From a 10,000,000 source GetBitrate gives 60, 40, 30, 20 and 10 percent, VeryHigh
            // down to VeryLow.
            Assert.Equal(new[] { 6_000_000, 4_000_000, 3_000_000, 2_000_000, 1_000_000 },
                new[] { VideoQuality.VeryHigh, VideoQuality.High, VideoQuality.Medium, VideoQuality.Low, VideoQuality.VeryLow }.Select(q => utils.GetBitrate(10_000_000, q)));
            Assert.Equal(5, VideoQuality.Values()!.Length);

            // Reads a Kotlin Pair of boxed Java integers as width and height.
            static (int, int) Size(Kotlin.Pair pair) => (((JInteger) pair.First!).IntValue(), ((JInteger) pair.Second!).IntValue());
            // Keeping the original resolution only rounds: 1920.6 by 1080.6 becomes 1921 by 1081.
            Assert.Equal((1921, 1081), Size(utils.GenerateWidthAndHeight(1920.6, 1080.6, true)));
            // Otherwise 1920x1080 halves to 960 by 540, which comes out as 544, the next multiple
            // of 16; 1280x960 scales by 0.75 and 640x480 by 0.9.
            Assert.Equal((960, 544), Size(utils.GenerateWidthAndHeight(1920, 1080, false)));
            Assert.Equal((960, 720), Size(utils.GenerateWidthAndHeight(1280, 960, false)));
            Assert.Equal((576, 432), Size(utils.GenerateWidthAndHeight(640, 480, false)));

            var video = TestVideo.Write(Path.Combine(folder, "in.mp4"), width: 1280, height: 720, rotation: 90);
            var retriever = new MediaMetadataRetriever();
            retriever.SetDataSource(video);
            // Width and height come back as stored, 1280 by 720, not swapped for the 90 degree
            // rotation.
            Assert.Equal((1280.0, 720.0, "90"), (utils.PrepareVideoWidth(retriever), utils.PrepareVideoHeight(retriever), retriever.ExtractMetadata(MetadataKey.VideoRotation)));
            var extractor = new MediaExtractor();
            extractor.SetDataSource(video);
            // FindTrack returns the video track's index when true, the audio track's when false,
            // and -1 when there is no such track.
            Assert.Equal((0, 1), (utils.FindTrack(extractor, true), utils.FindTrack(extractor, false)));
            extractor.SetDataSource(TestVideo.Write(Path.Combine(folder, "silent.mp4"), audio: false));
            Assert.Equal(-1, utils.FindTrack(extractor, false));

            var input = extractor.GetTrackFormat(0);
            var output = MediaFormat.CreateVideoFormat("video/avc", 1280, 720);
            // Without a frame rate the output gets 30 here, plus the given bitrate and an I-frame
            // interval of 2; passing 24 overrides the rate.
            utils.SetOutputFileParameters(input, output, 1_500_000, null);
            Assert.Equal((30, 1_500_000, 2), (output.GetInteger(MediaFormat.KeyFrameRate), output.GetInteger(MediaFormat.KeyBitRate), output.GetInteger(MediaFormat.KeyIFrameInterval)));
            utils.SetOutputFileParameters(input, output, 1_500_000, JInteger.ValueOf(24));
            Assert.Equal(24, output.GetInteger(MediaFormat.KeyFrameRate));

            var movie = utils.SetUpMP4Movie(90, new Java.IO.File(video));
            Assert.Equal((90, video), (movie.Rotation, movie.CacheFile!.Path));
            Assert.False(utils.HasQTI);
        }

        [Fact]
        public void NumbersAndAtoms()
        {
            // 1080 times 2/3 gives 720.
            Assert.Equal(720, NumbersUtilsKt.GenerateWidthHeightValue(1080, 2.0 / 3));
            Assert.Equal(4096, NumbersUtilsKt.UInt32ToInt(4096));
            Assert.Equal(int.MaxValue, NumbersUtilsKt.UInt32ToInt((long) int.MaxValue));
            // UInt32ToInt takes 0 to int.MaxValue and throws for -1 or 4,294,967,295; UInt32ToLong
            // reads -1 as 4,294,967,295; UInt64ToLong throws for negatives.
            Assert.Throws<Java.Lang.IllegalArgumentException>(() => NumbersUtilsKt.UInt32ToInt(-1));
            Assert.Throws<Java.Lang.IllegalArgumentException>(() => NumbersUtilsKt.UInt32ToInt(4_294_967_295L));
            Assert.Equal(4_294_967_295L, NumbersUtilsKt.UInt32ToLong(-1));
            Assert.Equal(long.MaxValue, NumbersUtilsKt.UInt64ToLong(long.MaxValue));
            Assert.Throws<Java.Lang.IllegalArgumentException>(() => NumbersUtilsKt.UInt64ToLong(-1));

            Assert.Equal(0x6D6F6F76, AtomsKt.MOOV_ATOM);
            Assert.Equal(0x6D646174, AtomsKt.MDAT_ATOM);
            Assert.Equal(0x7374636F, AtomsKt.STCO_ATOM);
            // FourCcToInt builds from four bytes the same int form the atom constants use.
            Assert.Equal(AtomsKt.CO64_ATOM, AtomsKt.FourCcToInt("co64"u8.ToArray()));
        }

        /// <summary>
        /// Writable channel that copies everything written into a MemoryStream for inspection.
        /// </summary>
        sealed class Channel : Java.Lang.Object, Java.Nio.Channels.IWritableByteChannel
        {
            public readonly MemoryStream Written = new MemoryStream();

            public int Write(Java.Nio.ByteBuffer? src)
            {
                // Takes all bytes left in the buffer and reports them as written.
                var bytes = new byte[src!.Remaining()];
                src.Get(bytes);
                Written.Write(bytes);
                return bytes.Length;
            }
        }

        [Fact]
        public void MuxerParts()
        {
            var mdat = new Mdat();
            var channel = new Channel();
            // An empty mdat box is only its 8-byte header: size 8 big-endian, then the type.
            mdat.GetBox(channel);
            Assert.Equal(new byte[] { 0, 0, 0, 8, (byte) 'm', (byte) 'd', (byte) 'a', (byte) 't' }, channel.Written.ToArray());
            Assert.Equal((8L, "mdat"), (mdat.Size, mdat.Type));

            var track = new Track(1, MediaFormat.CreateVideoFormat("video/avc", 640, 480), false);
            // Four samples, key frames first and last; sync samples are numbered from 1, giving 1
            // and 4.
            foreach (var flags in new[] { MediaCodec.BufferFlagKeyFrame, 0, 0, MediaCodec.BufferFlagKeyFrame }) {
                var info = new MediaCodec.BufferInfo();
                info.Set(0, 100, 0, flags);
                track.AddSample(0, info);
            }
            Assert.Equal(new long[] { 1, 4 }, track.GetSyncSamples());
            Assert.False(track.IsAudio);

            var sample = new Sample(16, 100);
            sample.Size = 200;
            Assert.Equal((16L, 200L), (sample.Component1(), sample.Component2()));
            Assert.Equal(new Sample(16, 200), sample);
            // Copy keeps the offset and takes the new size, 4096.
            Assert.Equal((16L, 4096L), (sample.Copy(sample.Offset, 4096).Offset, sample.Copy(sample.Offset, 4096).Size));

            // Result holds index, success, failure message, size and path in that order.
            var result = new Result(2, false, "failed", 0, null);
            Assert.Equal((2, false, "failed", 0L, (string?) null), (result.Index, result.Success, result.FailureMessage, result.Size, result.Path));
            Assert.Equal(new Result(2, true, null, 10, "a.mp4"), result.Copy(2, true, null, 10, "a.mp4"));
        }
    }
}
