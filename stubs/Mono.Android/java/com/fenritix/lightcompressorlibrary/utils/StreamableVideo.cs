// Stand-in for com.fenritix.lightcompressorlibrary.utils.StreamableVideo of the video-compressor
// library (Java side): rewrites an MP4 file so that its moov atom stands before mdat, shifting
// every stco/co64 chunk offset by the moov's size, so that players can start before the end. The
// compressor's muxer uses the same box walking to leave a movie's sound tracks out.
using System;
using System.Collections.Generic;
using System.IO;
using com.fenritix.lightcompressorlibrary.data;
using static com.fenritix.lightcompressorlibrary.utils.NumbersUtilsKt;

namespace com.fenritix.lightcompressorlibrary.utils
{
    public sealed class StreamableVideo
    {
        public static readonly StreamableVideo INSTANCE = new StreamableVideo();

        StreamableVideo() { }

        /// <summary>True when a streamable copy was written; false, writing nothing, for a file that is already streamable or no MP4.</summary>
        public bool start(Java.IO.File? @in, Java.IO.File? @out)
        {
            if (@in == null || @out == null || !@in.IsFile)
                return false;
            using (var input = File.OpenRead(@in.Path)) {
                var atoms = TopLevelAtoms(input);
                int moovIndex = atoms?.FindIndex(a => a.Type == AtomsKt.getMOOV_ATOM()) ?? -1;
                int mdatIndex = atoms?.FindIndex(a => a.Type == AtomsKt.getMDAT_ATOM()) ?? -1;
                if (atoms == null || atoms.Count == 0 || atoms[0].Type != AtomsKt.getFTYP_ATOM() || moovIndex < 0 || mdatIndex < 0 || moovIndex < mdatIndex)
                    return false;
                var moov = new byte[atoms[moovIndex].Size];
                input.Position = atoms[moovIndex].Start;
                input.ReadExactly(moov);
                if (!ShiftChunkOffsets(moov, 8, moov.Length, moov.Length))
                    return false;
                using var output = File.Create(@out.Path);
                Copy(input, output, atoms[0].Start, atoms[0].Size);
                output.Write(moov);
                for (int i = 1; i < atoms.Count; i++)
                    if (i != moovIndex)
                        Copy(input, output, atoms[i].Start, atoms[i].Size);
            }
            return true;
        }

        /// <summary>The top-level atoms of the file; null where it is no MP4.</summary>
        static List<(int Type, long Start, long Size)>? TopLevelAtoms(Stream input)
        {
            var atoms = new List<(int Type, long Start, long Size)>();
            var header = new byte[16];
            while (input.Position < input.Length) {
                long start = input.Position;
                if (input.Read(header, 0, 8) < 8)
                    return null;
                long size = uInt32ToLong(ReadInt(header, 0));
                int type = ReadInt(header, 4);
                if (size == 1) {
                    if (input.Read(header, 8, 8) < 8)
                        return null;
                    size = uInt64ToLong(((long) ReadInt(header, 8) << 32) | uInt32ToLong(ReadInt(header, 12)));
                } else if (size == 0) {
                    size = input.Length - start;
                }
                if (size < 8 || start + size > input.Length || !IsTopLevel(type))
                    return null;
                atoms.Add((type, start, size));
                input.Position = start + size;
            }
            return atoms;
        }

        /// <summary>
        /// The muxer's part when audio is disabled: the file keeps no sound track. Each trak whose
        /// handler is "soun" leaves the moov; where the moov stands ahead of the mdat, the chunk
        /// offsets move back by the bytes it lost.
        /// </summary>
        internal static void LeaveOutAudio(string path)
        {
            string rewritten = path + ".muxed";
            using (var input = File.OpenRead(path)) {
                var atoms = TopLevelAtoms(input);
                int moovIndex = atoms?.FindIndex(a => a.Type == AtomsKt.getMOOV_ATOM()) ?? -1;
                if (atoms == null || moovIndex < 0)
                    return;
                var moov = new byte[atoms[moovIndex].Size];
                input.Position = atoms[moovIndex].Start;
                input.ReadExactly(moov);
                var kept = new MemoryStream();
                kept.Write(moov, 0, 8);
                for (int at = 8, end; at + 8 <= moov.Length; at = end) {
                    end = Math.Min(moov.Length, at + Math.Max(8, ReadInt(moov, at)));
                    if (System.Text.Encoding.ASCII.GetString(moov, at + 4, 4) != "trak" || Handler(moov, at + 8, end) != "soun")
                        kept.Write(moov, at, end - at);
                }
                var muxed = kept.ToArray();
                WriteInt(muxed, 0, muxed.Length);
                if (moovIndex < atoms.FindIndex(a => a.Type == AtomsKt.getMDAT_ATOM()))
                    ShiftChunkOffsets(muxed, 8, muxed.Length, muxed.Length - moov.Length);
                using var output = File.Create(rewritten);
                for (int i = 0; i < atoms.Count; i++)
                    if (i == moovIndex)
                        output.Write(muxed);
                    else
                        Copy(input, output, atoms[i].Start, atoms[i].Size);
            }
            File.Move(rewritten, path, true);
        }

        /// <summary>The handler type of the hdlr box in the mdia among the atoms between start and end.</summary>
        static string? Handler(byte[] moov, int start, int end)
        {
            for (int next; start + 8 <= end; start = next) {
                next = Math.Min(end, start + Math.Max(8, ReadInt(moov, start)));
                string type = System.Text.Encoding.ASCII.GetString(moov, start + 4, 4);
                if (type == "mdia")
                    return Handler(moov, start + 8, next);
                if (type == "hdlr" && start + 20 <= next)
                    return System.Text.Encoding.ASCII.GetString(moov, start + 16, 4);
            }
            return null;
        }

        static bool IsTopLevel(int type) => Array.IndexOf(new[] {
            AtomsKt.getFREE_ATOM(), AtomsKt.getJUNK_ATOM(), AtomsKt.getMDAT_ATOM(), AtomsKt.getMOOV_ATOM(), AtomsKt.getPNOT_ATOM(), AtomsKt.getSKIP_ATOM(),
            AtomsKt.getWIDE_ATOM(), AtomsKt.getPICT_ATOM(), AtomsKt.getFTYP_ATOM(), AtomsKt.getUUID_ATOM(), AtomsKt.getCMOV_ATOM() }, type) >= 0;

        /// <summary>Adds the shift to every chunk offset in the atoms between start and end; false for a compressed moov.</summary>
        static bool ShiftChunkOffsets(byte[] moov, int start, int end, long shift)
        {
            while (start + 8 <= end) {
                int size = uInt32ToInt(uInt32ToLong(ReadInt(moov, start)));
                int type = ReadInt(moov, start + 4);
                if (size < 8 || start + size > end || type == AtomsKt.getCMOV_ATOM())
                    return false;
                if (type == AtomsKt.getSTCO_ATOM() || type == AtomsKt.getCO64_ATOM()) {
                    bool wide = type == AtomsKt.getCO64_ATOM();
                    long count = uInt32ToLong(ReadInt(moov, start + 12));
                    for (int i = 0, at = start + 16; i < count; i++, at += wide ? 8 : 4) {
                        if (wide) {
                            long offset = ((long) ReadInt(moov, at) << 32 | uInt32ToLong(ReadInt(moov, at + 4))) + shift;
                            WriteInt(moov, at, (int) (offset >> 32));
                            WriteInt(moov, at + 4, (int) offset);
                        } else {
                            WriteInt(moov, at, (int) (uInt32ToLong(ReadInt(moov, at)) + shift));
                        }
                    }
                } else if (IsContainer(moov, start + 4) && !ShiftChunkOffsets(moov, start + 8, start + size, shift)) {
                    return false;
                }
                start += size;
            }
            return true;
        }

        static bool IsContainer(byte[] data, int at)
        {
            string type = System.Text.Encoding.ASCII.GetString(data, at, 4);
            return type == "trak" || type == "mdia" || type == "minf" || type == "stbl";
        }

        static int ReadInt(byte[] data, int at) => (data[at] << 24) | (data[at + 1] << 16) | (data[at + 2] << 8) | data[at + 3];

        static void WriteInt(byte[] data, int at, int value)
        {
            data[at] = (byte) (value >> 24);
            data[at + 1] = (byte) (value >> 16);
            data[at + 2] = (byte) (value >> 8);
            data[at + 3] = (byte) value;
        }

        static void Copy(Stream input, Stream output, long start, long size)
        {
            input.Position = start;
            var buffer = new byte[81920];
            for (long left = size; left > 0;) {
                int read = input.Read(buffer, 0, (int) Math.Min(buffer.Length, left));
                output.Write(buffer, 0, read);
                left -= read;
            }
        }
    }
}
