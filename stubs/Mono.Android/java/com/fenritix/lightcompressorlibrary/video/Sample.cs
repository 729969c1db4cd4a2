// Stand-in for the Kotlin data class com.fenritix.lightcompressorlibrary.video.Sample of the
// video-compressor library (Java side): where a sample lies in mdat and how long it is.
namespace com.fenritix.lightcompressorlibrary.video
{
    public sealed class Sample
    {
        long offset, size;

        public Sample(long offset, long size)
        {
            this.offset = offset;
            this.size = size;
        }

        public long getOffset() => offset;
        public void setOffset(long value) => offset = value;
        public long getSize() => size;
        public void setSize(long value) => size = value;
        public long component1() => offset;
        public long component2() => size;
        public Sample copy(long offset, long size) => new Sample(offset, size);

        public override bool Equals(object? other) => other is Sample s && s.offset == offset && s.size == size;
        public override int GetHashCode() => 31 * offset.GetHashCode() + size.GetHashCode();
        public override string ToString() => $"Sample(offset={offset}, size={size})";
    }
}
