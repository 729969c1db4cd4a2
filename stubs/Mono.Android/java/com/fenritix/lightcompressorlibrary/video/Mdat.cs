// Stand-in for com.fenritix.lightcompressorlibrary.video.Mdat of the video-compressor library
// (Java side): the media-data box of the muxed movie, empty until samples are written to it.
using Java.Nio;
using Java.Nio.Channels;

namespace com.fenritix.lightcompressorlibrary.video
{
    public sealed class Mdat
    {
        const int HeaderSize = 8;

        public long getOffset() => 0;
        public long getSize() => HeaderSize;
        public string getType() => "mdat";

        /// <summary>Writes the box header: its 32-bit size and "mdat".</summary>
        public void getBox(IWritableByteChannel writableByteChannel)
        {
            long size = getSize();
            var header = new byte[HeaderSize];
            for (int i = 0; i < 4; i++)
                header[i] = (byte) (size >> (24 - 8 * i));
            System.Text.Encoding.ASCII.GetBytes(getType(), 0, 4, header, 4);
            writableByteChannel.Write(ByteBuffer.Wrap(header));
        }
    }
}
