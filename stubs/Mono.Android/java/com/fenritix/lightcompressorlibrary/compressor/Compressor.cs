// Stand-in for com.fenritix.lightcompressorlibrary.compressor.Compressor of the video-compressor
// library (Java side): checks the source, works out the output's size, bitrate and format from the
// configuration, and runs the encoder with progress and cancellation. MediaCodec's decoder and
// encoder are the device's: here the encoder is a plain stand-in that copies the source unchanged,
// and the muxer leaves the sound tracks out when audio is disabled.
using System;
using System.IO;
using Android.Content;
using Android.Media;
using com.fenritix.lightcompressorlibrary.config;
using com.fenritix.lightcompressorlibrary.utils;
using com.fenritix.lightcompressorlibrary.video;

namespace com.fenritix.lightcompressorlibrary.compressor
{
    public sealed class Compressor
    {
        public static readonly Compressor INSTANCE = new Compressor();

        const int MinBitrate = 2_000_000;
        const string MimeType = "video/avc";
        volatile bool running = true;

        Compressor() { }

        public bool isRunning() => running;
        public void setRunning(bool value) => running = value;

        public object compressVideo(int index, Context context, Android.Net.Uri srcUri, string destination, string? streamableFile,
            Configuration configuration, CompressionProgressListener listener, Kotlin.Coroutines.IContinuation? _completion)
        {
            var utils = CompressorUtils.INSTANCE;
            var retriever = new MediaMetadataRetriever();
            var extractor = new MediaExtractor();
            try {
                retriever.SetDataSource(context, srcUri);
                extractor.SetDataSource(context, srcUri, null);
            } catch (Exception) {
                return new Result(index, false, "The source video could not be read", 0, null);
            }
            int bitrate = int.TryParse(retriever.ExtractMetadata(MetadataKey.Bitrate), out var b) ? b : 0;
            int rotation = int.TryParse(retriever.ExtractMetadata(MetadataKey.VideoRotation), out var r) ? r : 0;
            if (configuration.isMinBitrateCheckEnabled() && bitrate <= MinBitrate)
                return new Result(index, false, "The source bitrate is too low to compress; disable the minimum bitrate check to compress it anyway", 0, null);
            int videoTrack = utils.findTrack(extractor, true);
            if (videoTrack < 0)
                return new Result(index, false, "The source has no video track", 0, null);

            int newBitrate = configuration.getVideoBitrate()?.IntValue() ?? utils.getBitrate(bitrate, configuration.getQuality());
            var size = configuration.getVideoWidth() is Java.Lang.Double width && configuration.getVideoHeight() is Java.Lang.Double height
                ? utils.generateWidthAndHeight(width.DoubleValue(), height.DoubleValue(), true)
                : utils.generateWidthAndHeight(utils.prepareVideoWidth(retriever), utils.prepareVideoHeight(retriever), configuration.getKeepOriginalResolution());
            var outputFormat = MediaFormat.CreateVideoFormat(MimeType, ((Java.Lang.Integer) size.First!).IntValue(), ((Java.Lang.Integer) size.Second!).IntValue());
            utils.setOutputFileParameters(extractor.GetTrackFormat(videoTrack), outputFormat, newBitrate, configuration.getFrameRate());
            var movie = utils.setUpMP4Movie(rotation, new Java.IO.File(destination));
            retriever.Release();
            extractor.Release();
            MediaCodec.CreateEncoderByType(MimeType).Configure(outputFormat, null, null, MediaCodec.ConfigureFlagEncode);

            if (!Encode(index, ContentResolver.PathOf(srcUri), movie.getCacheFile()!.Path, listener)) {
                File.Delete(destination);
                return new Result(index, false, "The compression has been cancelled", 0, null);
            }
            if (configuration.getDisableAudio())
                StreamableVideo.LeaveOutAudio(destination);
            string path = destination;
            if (streamableFile != null) {
                // A file that is streamable already is not rewritten, but it too belongs in the saveAt folder.
                if (StreamableVideo.INSTANCE.start(new Java.IO.File(destination), new Java.IO.File(streamableFile)))
                    File.Delete(destination);
                else
                    File.Move(destination, streamableFile, true);
                path = streamableFile;
            }
            return new Result(index, true, null, new FileInfo(path).Length, path);
        }

        /// <summary>The encoder stand-in: copies the source in steps, reporting progress and stopping when cancelled.</summary>
        bool Encode(int index, string source, string destination, CompressionProgressListener listener)
        {
            using var input = File.OpenRead(source);
            using var output = File.Create(destination);
            // Progress here follows the bytes copied, not the frames encoded as in the library.
            // Each read takes a twentieth of the source, and at least 4096 bytes. A
            // 100,000,000-byte source moves 5,000,000 bytes per read, which gives twenty
            // onProgressChanged calls of 5, 10 and so on up to 100. An empty source gives one call
            // of 100.
            var buffer = new byte[Math.Max(4096, (int) (input.Length / 20))];
            do {
                if (!running) {
                    listener.onProgressCancelled(index);
                    return false;
                }
                int read = input.Read(buffer, 0, buffer.Length);
                output.Write(buffer, 0, read);
                listener.onProgressChanged(index, input.Length == 0 ? 100f : input.Position * 100f / input.Length);
            } while (input.Position < input.Length);
            return true;
        }
    }
}
