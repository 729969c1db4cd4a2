// Stand-in for com.fenritix.lightcompressorlibrary.data.AtomsKt of the video-compressor library
// (Java side): the four-character codes of the MP4 atoms, as big-endian ints.
using System.Text;

namespace com.fenritix.lightcompressorlibrary.data
{
    public static class AtomsKt
    {
        public static int fourCcToInt(byte[] byteArray) => (byteArray[0] << 24) | (byteArray[1] << 16) | (byteArray[2] << 8) | byteArray[3];

        static int Code(string fourCc) => fourCcToInt(Encoding.ASCII.GetBytes(fourCc));

        public static int getFREE_ATOM() => Code("free");
        public static int getJUNK_ATOM() => Code("junk");
        public static int getMDAT_ATOM() => Code("mdat");
        public static int getMOOV_ATOM() => Code("moov");
        public static int getPNOT_ATOM() => Code("pnot");
        public static int getSKIP_ATOM() => Code("skip");
        public static int getWIDE_ATOM() => Code("wide");
        public static int getPICT_ATOM() => Code("PICT");
        public static int getFTYP_ATOM() => Code("ftyp");
        public static int getUUID_ATOM() => Code("uuid");
        public static int getCMOV_ATOM() => Code("cmov");
        public static int getSTCO_ATOM() => Code("stco");
        public static int getCO64_ATOM() => Code("co64");
    }
}
