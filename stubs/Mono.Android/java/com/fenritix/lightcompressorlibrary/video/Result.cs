// Stand-in for the Kotlin data class com.fenritix.lightcompressorlibrary.video.Result of the
// video-compressor library (Java side): the outcome of compressing one video.
namespace com.fenritix.lightcompressorlibrary.video
{
    /// <summary>
    /// Holds one compression outcome immutably, with Kotlin-style getters, componentN, copy, value
    /// equality and ToString.
    /// </summary>
    public sealed class Result
    {
        readonly int index;
        readonly bool success;
        readonly string? failureMessage;
        readonly long size;
        readonly string? path;

        public Result(int index, bool success, string? failureMessage, long size, string? path)
        {
            this.index = index;
            this.success = success;
            this.failureMessage = failureMessage;
            this.size = size;
            this.path = path;
        }

        public int getIndex() => index;
        public bool getSuccess() => success;
        public string? getFailureMessage() => failureMessage;
        public long getSize() => size;
        public string? getPath() => path;
        public int component1() => index;
        public bool component2() => success;
        public string? component3() => failureMessage;
        public long component4() => size;
        public string? component5() => path;
        public Result copy(int index, bool success, string? failureMessage, long size, string? path) => new Result(index, success, failureMessage, size, path);

        public override bool Equals(object? other) => other is Result r && r.index == index && r.success == success && r.failureMessage == failureMessage && r.size == size && r.path == path;
        /// <summary>
        /// HashCode.Combine is seeded per process, so this hash changes between runs, unlike
        /// Kotlin's data-class hash, which depends only on the field values.
        /// </summary>
        public override int GetHashCode() => System.HashCode.Combine(index, success, failureMessage, size, path);
        public override string ToString() => $"Result(index={index}, success={(success ? "true" : "false")}, failureMessage={failureMessage ?? "null"}, size={size}, path={path ?? "null"})";
    }
}
