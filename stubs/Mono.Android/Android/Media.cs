// Stand-in for android.media: media formats, and the extractor and metadata retriever, which read
// the tracks, sizes, durations and bitrate of a video from its MP4 (ISO-BMFF) boxes. The codecs
// themselves are the device's: the codec list comes from the device seam.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.Content;
using Android.Runtime;

namespace Android.Media
{
    public enum MetadataKey
    {
        Duration = 9,
        VideoWidth = 18,
        VideoHeight = 19,
        Bitrate = 20,
        VideoRotation = 24,
    }

    /// <summary>Reads a JPEG's EXIF orientation (tag 0x0112 of IFD0 in its APP1 segment).</summary>
    [Register("android/media/ExifInterface", DoNotGenerateAcw = true)]
    public sealed class ExifInterface : Java.Lang.Object
    {
        public const string TagOrientation = "Orientation";
        readonly int orientation = -1;

        public ExifInterface(Stream inputStream) : this(ReadAll(inputStream)) { }

        ExifInterface(byte[] data)
        {
            for (int at = 2; at + 4 <= data.Length && data[at] == 0xFF && data[at + 1] != 0xDA;) {
                int length = (data[at + 2] << 8) | data[at + 3];
                if (data[at + 1] == 0xE1 && at + 10 <= data.Length && System.Text.Encoding.ASCII.GetString(data, at + 4, 4) == "Exif") {
                    int tiff = at + 10;
                    bool little = data[tiff] == (byte) 'I';
                    int U16(int p) => little ? data[p] | (data[p + 1] << 8) : (data[p] << 8) | data[p + 1];
                    int U32(int p) => little ? U16(p) | (U16(p + 2) << 16) : (U16(p) << 16) | U16(p + 2);
                    int ifd = tiff + U32(tiff + 4);
                    for (int i = 0, count = U16(ifd); i < count; i++)
                        if (U16(ifd + 2 + 12 * i) == 0x0112)
                            orientation = U16(ifd + 2 + 12 * i + 8);
                }
                at += 2 + length;
            }
        }

        static byte[] ReadAll(Stream stream)
        {
            using var copy = new MemoryStream();
            stream.CopyTo(copy);
            return copy.ToArray();
        }

        /// <summary>
        /// Only the orientation tag is read, so any other tag gives defaultValue here, whereas
        /// Android's ExifInterface reads every tag it supports.
        /// </summary>
        public int GetAttributeInt(string tag, int defaultValue) => tag == TagOrientation && orientation >= 0 ? orientation : defaultValue;
    }

    public enum ThumbnailKind { MiniKind = 1, MicroKind = 3 }

    /// <summary>
    /// Thumbnails of videos. Decoding a frame is the device's: the stand-in's frame is a plain grey
    /// image in the video's size, scaled down to the thumbnail size.
    /// </summary>
    [Register("android/media/ThumbnailUtils", DoNotGenerateAcw = true)]
    public static class ThumbnailUtils
    {
        public static Android.Graphics.Bitmap? CreateVideoThumbnail(string filePath, ThumbnailKind kind) =>
            Thumbnail(filePath, kind == ThumbnailKind.MicroKind ? 96 : 512);

        public static Android.Graphics.Bitmap CreateVideoThumbnail(Java.IO.File file, Android.Util.Size size, Android.OS.CancellationSignal? signal) =>
            Thumbnail(file.Path, Math.Max(size.Width, size.Height)) ?? throw new Java.IO.IOException("Failed to create thumbnail for " + file.Path);

        static Android.Graphics.Bitmap? Thumbnail(string path, int maxSide)
        {
            Mp4File.Track? video;
            try {
                video = Mp4File.Read(path).Tracks.FirstOrDefault(t => t.Handler == "vide");
            } catch (Java.Lang.Throwable) {
                return null;
            }
            if (video == null || video.Width <= 0 || video.Height <= 0)
                return null;
            float scale = Math.Min(1f, (float) maxSide / Math.Max(video.Width, video.Height));
            var frame = Android.Graphics.Bitmap.CreateBitmap(Math.Max(1, (int) (video.Width * scale)), Math.Max(1, (int) (video.Height * scale)), Android.Graphics.Bitmap.Config.Argb8888);
            frame.Native.Erase(SkiaSharp.SKColors.Gray);
            return frame;
        }
    }

    [Register("android/media/MediaFormat", DoNotGenerateAcw = true)]
    public sealed class MediaFormat : Java.Lang.Object
    {
        public const string KeyMime = "mime";
        public const string KeyWidth = "width";
        public const string KeyHeight = "height";
        public const string KeyDuration = "durationUs";
        public const string KeyBitRate = "bitrate";
        public const string KeyFrameRate = "frame-rate";
        public const string KeyIFrameInterval = "i-frame-interval";
        public const string KeyColorFormat = "color-format";
        public const string KeyRotation = "rotation-degrees";

        readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public MediaFormat() { }

        public static MediaFormat CreateVideoFormat(string mime, int width, int height)
        {
            var format = new MediaFormat();
            format.SetString(KeyMime, mime);
            format.SetInteger(KeyWidth, width);
            format.SetInteger(KeyHeight, height);
            return format;
        }

        public bool ContainsKey(string name) => values.ContainsKey(name);
        public string? GetString(string name) => values.TryGetValue(name, out var v) ? (string) v : null;
        /// <summary>
        /// A missing key throws NullPointerException as on Android, but a value of another type
        /// throws InvalidCastException rather than Android's ClassCastException, so a key set with
        /// SetLong cannot be read here with GetInteger.
        /// </summary>
        public int GetInteger(string name) => values.TryGetValue(name, out var v) ? (int) v : throw new Java.Lang.NullPointerException(name);
        public void SetString(string name, string? value) => values[name] = value!;
        public void SetInteger(string name, int value) => values[name] = value;
        public void SetLong(string name, long value) => values[name] = value;
    }

    /// <summary>The device's codecs: an encoder records the format it is configured with in the device seam.</summary>
    [Register("android/media/MediaCodec", DoNotGenerateAcw = true)]
    public sealed class MediaCodec : Java.Lang.Object
    {
        public const int BufferFlagKeyFrame = 1;
        public const int ConfigureFlagEncode = 1;

        MediaCodec() { }

        /// <summary>
        /// The type is ignored and a codec is always returned, while Android throws when it has no
        /// encoder for the type.
        /// </summary>
        public static MediaCodec CreateEncoderByType(string type) => new MediaCodec();

        public void Configure(MediaFormat? format, Android.Views.Surface? surface, Java.Lang.Object? crypto, int flags)
        {
            // Only an encoder's format is recorded; nothing else is configured and the format is
            // not checked, while Android's configure throws for a format its codec cannot use.
            if (format != null && (flags & ConfigureFlagEncode) != 0)
                Android.StandIn.Device.EncoderFormats.Add(format);
        }

        [Register("android/media/MediaCodec$BufferInfo", DoNotGenerateAcw = true)]
        public sealed class BufferInfo : Java.Lang.Object
        {
            public int Offset { get; set; }
            public int Size { get; set; }
            public long PresentationTimeUs { get; set; }
            public int Flags { get; set; }

            public void Set(int newOffset, int newSize, long newTimeUs, int newFlags)
            {
                Offset = newOffset;
                Size = newSize;
                PresentationTimeUs = newTimeUs;
                Flags = newFlags;
            }
        }
    }

    /// <summary>The codecs of the device, by name (from the device seam).</summary>
    [Register("android/media/MediaCodecList", DoNotGenerateAcw = true)]
    public static class MediaCodecList
    {
        public static IReadOnlyList<string> CodecNames => Android.StandIn.Device.Codecs;
    }

    [Register("android/media/MediaExtractor", DoNotGenerateAcw = true)]
    public sealed class MediaExtractor : Java.Lang.Object
    {
        Mp4File? movie;

        public int TrackCount => movie?.Tracks.Count ?? 0;

        /// <summary>
        /// Only MP4 (ISO-BMFF) files are read, and a missing or other file throws
        /// IllegalArgumentException or RuntimeException, while Android's setDataSource throws
        /// IOException and reads other containers too.
        /// </summary>
        public void SetDataSource(string path) => movie = Mp4File.Read(path);
        /// <summary>
        /// The headers are ignored here; Android sends them with its requests to an HTTP or HTTPS
        /// source.
        /// </summary>
        public void SetDataSource(Context context, Net.Uri uri, IDictionary<string, string>? headers) => SetDataSource(Content.ContentResolver.PathOf(uri));
        public MediaFormat GetTrackFormat(int index) => movie!.Tracks[index].Format();
        public void Release() => movie = null;
    }

    [Register("android/media/MediaMetadataRetriever", DoNotGenerateAcw = true)]
    public sealed class MediaMetadataRetriever : Java.Lang.Object
    {
        Mp4File? movie;

        public void SetDataSource(string path) => movie = Mp4File.Read(path);
        public void SetDataSource(Java.IO.FileDescriptor fd) => SetDataSource(fd.Path);
        public void SetDataSource(Context context, Net.Uri uri) => SetDataSource(Content.ContentResolver.PathOf(uri));
        public void Release() => movie = null;

        public string? ExtractMetadata(MetadataKey key)
        {
            if (movie == null)
                throw new Java.Lang.IllegalArgumentException("No data source");
            var video = movie.Tracks.FirstOrDefault(t => t.Handler == "vide");
            // Only these five keys can give a value and every other key gives null, whereas
            // Android's retriever also answers keys such as the MIME type or the title.
            return key switch {
                MetadataKey.Duration => (movie.DurationUs / 1000).ToString(),
                MetadataKey.Bitrate when movie.DurationUs > 0 => (movie.FileSize * 8 * 1_000_000 / movie.DurationUs).ToString(),
                MetadataKey.VideoWidth => video?.Width.ToString(),
                MetadataKey.VideoHeight => video?.Height.ToString(),
                MetadataKey.VideoRotation => video?.Rotation.ToString(),
                _ => null,
            };
        }
    }

    /// <summary>What the media framework reads from an MP4 file's moov box.</summary>
    sealed class Mp4File
    {
        public long FileSize;
        public long DurationUs;
        public readonly List<Track> Tracks = new List<Track>();

        public sealed class Track
        {
            public string Handler = "", Codec = "";
            public int Width, Height, Rotation;
            public long DurationUs;

            public MediaFormat Format()
            {
                var format = new MediaFormat();
                string kind = Handler == "soun" ? "audio/" : "video/";
                format.SetString(MediaFormat.KeyMime, Codec switch {
                    "avc1" or "avc3" => "video/avc", "hvc1" or "hev1" => "video/hevc", "mp4v" => "video/mp4v-es", "mp4a" => "audio/mp4a-latm",
                    _ => kind + Codec,
                });
                format.SetLong(MediaFormat.KeyDuration, DurationUs);
                if (Handler == "vide") {
                    format.SetInteger(MediaFormat.KeyWidth, Width);
                    format.SetInteger(MediaFormat.KeyHeight, Height);
                    format.SetInteger(MediaFormat.KeyRotation, Rotation);
                }
                return format;
            }
        }

        public static Mp4File Read(string path)
        {
            if (!File.Exists(path))
                throw new Java.Lang.IllegalArgumentException("setDataSource failed: no such file " + path);
            using var stream = File.OpenRead(path);
            var movie = new Mp4File { FileSize = stream.Length };
            var header = new byte[16];
            while (stream.Position + 8 <= stream.Length) {
                long start = stream.Position;
                stream.ReadExactly(header, 0, 8);
                long size = ReadUInt(header, 0, 4);
                string type = System.Text.Encoding.ASCII.GetString(header, 4, 4);
                if (size == 1) {
                    stream.ReadExactly(header, 8, 8);
                    size = ReadUInt(header, 8, 8);
                } else if (size == 0) {
                    size = stream.Length - start;
                }
                if (size < 8 || start + size > stream.Length)
                    break;
                if (type == "moov") {
                    var moov = new byte[size - (stream.Position - start)];
                    stream.ReadExactly(moov);
                    movie.ReadMoov(moov);
                    return movie;
                }
                stream.Position = start + size;
            }
            throw new Java.Lang.RuntimeException("setDataSource failed: not an MP4 file " + path);
        }

        static long ReadUInt(byte[] data, int offset, int count)
        {
            long value = 0;
            for (int i = 0; i < count; i++)
                value = (value << 8) | data[offset + i];
            return value;
        }

        static IEnumerable<(string Type, int Start, int End)> Children(byte[] data, int start, int end)
        {
            while (start + 8 <= end) {
                int size = (int) ReadUInt(data, start, 4);
                if (size < 8 || start + size > end)
                    yield break;
                yield return (System.Text.Encoding.ASCII.GetString(data, start + 4, 4), start + 8, start + size);
                start += size;
            }
        }

        static (int Start, int End)? Child(byte[] data, (int Start, int End) box, params string[] path)
        {
            foreach (var name in path) {
                var found = Children(data, box.Start, box.End).Where(c => c.Type == name).Select(c => ((int, int)?) (c.Start, c.End)).FirstOrDefault();
                if (found == null)
                    return null;
                box = found.Value;
            }
            return box;
        }

        /// <summary>The timescale and duration of an mvhd or mdhd box (version 0 or 1).</summary>
        static long DurationUsOf(byte[] data, int start)
        {
            bool v1 = data[start] == 1;
            long timescale = ReadUInt(data, start + (v1 ? 20 : 12), 4);
            long duration = ReadUInt(data, start + (v1 ? 24 : 16), v1 ? 8 : 4);
            return timescale == 0 ? 0 : duration * 1_000_000 / timescale;
        }

        void ReadMoov(byte[] moov)
        {
            var all = (0, moov.Length);
            if (Child(moov, all, "mvhd") is { } mvhd)
                DurationUs = DurationUsOf(moov, mvhd.Start);
            foreach (var trak in Children(moov, 0, moov.Length).Where(c => c.Type == "trak")) {
                var track = new Track();
                var box = (trak.Start, trak.End);
                if (Child(moov, box, "mdia", "hdlr") is { } hdlr)
                    track.Handler = System.Text.Encoding.ASCII.GetString(moov, hdlr.Start + 8, 4);
                if (Child(moov, box, "mdia", "mdhd") is { } mdhd)
                    track.DurationUs = DurationUsOf(moov, mdhd.Start);
                if (Child(moov, box, "mdia", "minf", "stbl", "stsd") is { } stsd)
                    track.Codec = System.Text.Encoding.ASCII.GetString(moov, stsd.Start + 12, 4);
                if (Child(moov, box, "tkhd") is { } tkhd) {
                    int matrix = tkhd.Start + (moov[tkhd.Start] == 1 ? 52 : 40);
                    int a = (int) ReadUInt(moov, matrix, 4), b = (int) ReadUInt(moov, matrix + 4, 4);
                    track.Rotation = ((int) Math.Round(Math.Atan2(b, a) * 180 / Math.PI) + 360) % 360;
                    track.Width = (int) (ReadUInt(moov, matrix + 36, 4) >> 16);
                    track.Height = (int) (ReadUInt(moov, matrix + 40, 4) >> 16);
                }
                Tracks.Add(track);
            }
        }
    }
}
