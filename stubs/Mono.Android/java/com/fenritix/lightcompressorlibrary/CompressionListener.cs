// Stand-in for the Java interfaces CompressionListener and CompressionProgressListener of the
// video-compressor library.
namespace com.fenritix.lightcompressorlibrary
{
    public interface CompressionListener
    {
        void onStart(int index);
        void onSuccess(int index, long size, string? path);
        void onFailure(int index, string failureMessage);
        void onProgress(int index, float percent);
        void onCancelled(int index);
    }

    public interface CompressionProgressListener
    {
        void onProgressChanged(int index, float percent);
        void onProgressCancelled(int index);
    }
}
