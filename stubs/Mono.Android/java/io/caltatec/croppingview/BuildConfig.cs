// Stand-in for io.caltatec.croppingview.BuildConfig of the crop-view library (Java side).
namespace io.caltatec.croppingview
{
    public sealed class BuildConfig
    {
        public const bool DEBUG = false;
        public const string LIBRARY_PACKAGE_NAME = "io.caltatec.croppingview";
        public const string BUILD_TYPE = "release";
    }
}
