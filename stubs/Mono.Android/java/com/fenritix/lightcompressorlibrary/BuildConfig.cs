// Stand-in for com.fenritix.lightcompressorlibrary.BuildConfig of the video-compressor library (Java side).
namespace com.fenritix.lightcompressorlibrary
{
    public sealed class BuildConfig
    {
        public const bool DEBUG = false;
        public const string LIBRARY_PACKAGE_NAME = "com.fenritix.lightcompressorlibrary";
        public const string BUILD_TYPE = "release";
    }
}
