/*
 * Builds and inspects minimal MP4 files as raw bytes in the ISO base media layout. Box nests
 * size-prefixed boxes, and Track and Moov assemble the movie header and tracks, whose chunk offset
 * points at the mdat payload. Write lays the boxes out with moov before or after mdat. TopLevel,
 * ReadU32, ChunkOffset and IndexOf read files back, so tests can check layout and offsets.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>Builds small MP4 files: ftyp, mdat with a payload, and a moov with a video (and audio) track.</summary>
    static class TestVideo
    {
        /// <summary>
        /// Big-endian, keeping only the low four bytes; −0x10000 becomes FF FF 00 00.
        /// </summary>
        static byte[] U32(long v) => new[] { (byte) (v >> 24), (byte) (v >> 16), (byte) (v >> 8), (byte) v };
        static byte[] Cat(params byte[][] parts) => parts.SelectMany(p => p).ToArray();
        /// <summary>
        /// The size counts the 8-byte header plus the content: Box("mdat", Payload(100)) is 108
        /// bytes.
        /// </summary>
        public static byte[] Box(string type, params byte[][] content) => Cat(U32(8 + content.Sum(c => c.Length)), Encoding.ASCII.GetBytes(type), Cat(content));

        static byte[] Track(string handler, string codec, int width, int height, int durationMs, int rotation, long chunkOffset)
        {
            // Matrix entries are 16.16 fixed point, with 0x10000 as 1.0. Rotation 0 gives a=1,
            // b=0; 90 gives a=0, b=1; 180 gives a=−1, b=0; any angle other than the four leaves
            // both zero.
            int a = rotation == 0 ? 0x10000 : rotation == 180 ? -0x10000 : 0, b = rotation == 90 ? 0x10000 : rotation == 270 ? -0x10000 : 0;
            // The last entry is 1.0 in the 2.30 fixed point the format uses there.
            var matrix = Cat(U32(a), U32(b), U32(0), U32(-b), U32(a), U32(0), U32(0), U32(0), U32(0x40000000));
            // Track width and height are written as 16.16 fixed point.
            var tkhd = Box("tkhd", U32(3), U32(0), U32(0), U32(1), U32(0), U32(durationMs), new byte[16], matrix, U32(width << 16), U32(height << 16));
            // A timescale of 1000 makes durations count milliseconds.
            var mdhd = Box("mdhd", U32(0), U32(0), U32(0), U32(1000), U32(durationMs), new byte[4]);
            var hdlr = Box("hdlr", U32(0), U32(0), Encoding.ASCII.GetBytes(handler), new byte[13]);
            // One sample description and one chunk, whose offset is the only stco entry.
            var stbl = Box("stbl", Box("stsd", U32(0), U32(1), Box(codec, new byte[78])), Box("stco", U32(0), U32(1), U32(chunkOffset)));
            return Box("trak", tkhd, Box("mdia", mdhd, hdlr, Box("minf", stbl)));
        }

        static byte[] Moov(int width, int height, int durationMs, int rotation, bool audio, long chunkOffset)
        {
            var mvhd = Box("mvhd", U32(0), U32(0), U32(0), U32(1000), U32(durationMs), new byte[80]);
            // The audio track shares the video track's chunk offset.
            var tracks = audio ? Cat(Track("vide", "avc1", width, height, durationMs, rotation, chunkOffset), Track("soun", "mp4a", 0, 0, durationMs, 0, chunkOffset))
                : Track("vide", "avc1", width, height, durationMs, rotation, chunkOffset);
            return Box("moov", mvhd, tracks);
        }

        public static readonly byte[] Ftyp = Box("ftyp", Encoding.ASCII.GetBytes("isom"), U32(0x200), Encoding.ASCII.GetBytes("isomavc1"));

        public static byte[] Payload(int size) => Enumerable.Range(0, size).Select(i => (byte) (i * 7)).ToArray();

        /// <summary>A file laid out as a camera writes it (moov last), or streamable (moov first).</summary>
        public static string Write(string path, int width = 1920, int height = 1080, int durationMs = 1000, int payload = 4000, bool streamable = false, int rotation = 0, bool audio = true)
        {
            var mdat = Box("mdat", Payload(payload));
            // The stco offset has a fixed width, so a moov built with offset 0 already has its
            // final size.
            int moovSize = Moov(width, height, durationMs, rotation, audio, 0).Length;
            // The offset skips ftyp, then the moov when it comes first, then the 8-byte mdat
            // header: ftyp is 24 bytes, so the camera layout points at 32.
            long offset = Ftyp.Length + (streamable ? moovSize : 0) + 8;
            var moov = Moov(width, height, durationMs, rotation, audio, offset);
            File.WriteAllBytes(path, streamable ? Cat(Ftyp, moov, mdat) : Cat(Ftyp, mdat, moov));
            return path;
        }

        /// <summary>The top-level boxes of a file, in order.</summary>
        public static List<string> TopLevel(string path)
        {
            var data = File.ReadAllBytes(path);
            var types = new List<string>();
            // Each box's size field gives the step to the next box; the walk stops once fewer than
            // 8 bytes remain.
            for (int at = 0; at + 8 <= data.Length; at += (int) ReadU32(data, at))
                types.Add(Encoding.ASCII.GetString(data, at + 4, 4));
            return types;
        }

        public static long ReadU32(byte[] data, int at) => ((long) data[at] << 24) | ((long) data[at + 1] << 16) | ((long) data[at + 2] << 8) | data[at + 3];

        /// <summary>The first chunk offset of the file's stco box.</summary>
        public static long ChunkOffset(string path)
        {
            var data = File.ReadAllBytes(path);
            int at = IndexOf(data, "stco");
            // After the 'stco' type come 4 bytes of version and flags and 4 of entry count, so the
            // first offset sits 12 bytes past the type.
            return ReadU32(data, at + 12);
        }

        public static int IndexOf(byte[] data, string type)
        {
            var pattern = Encoding.ASCII.GetBytes(type);
            // Returns the first match anywhere in the data, including inside payloads.
            for (int i = 0; i + 4 <= data.Length; i++)
                if (data.AsSpan(i, 4).SequenceEqual(pattern))
                    return i;
            return -1;
        }
    }
}
