// Stand-in for com.fenritix.lightcompressorlibrary.VideoCompressor of the video-compressor library
// (Java side): compresses each Uri in turn, off the caller's thread, into the saveAt folder, and
// reports each one to the listener; cancel stops the run.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Android.Content;
using com.fenritix.lightcompressorlibrary.compressor;
using com.fenritix.lightcompressorlibrary.config;

namespace com.fenritix.lightcompressorlibrary
{
    public sealed class VideoCompressor
    {
        public static readonly VideoCompressor INSTANCE = new VideoCompressor();

        static volatile bool cancelled;

        VideoCompressor() { }

        public Kotlin.Coroutines.ICoroutineContext getCoroutineContext() => Kotlin.Coroutines.EmptyCoroutineContext.Instance;

        public static void start(Context context, IList<Android.Net.Uri> uris, string saveAt, CompressionListener listener, Configuration configureWith) =>
            start(context, uris, false, saveAt, listener, configureWith);

        public static void start(Context context, IList<Android.Net.Uri> uris, bool isStreamable, string saveAt, CompressionListener listener, Configuration configureWith)
        {
            cancelled = false;
            Compressor.INSTANCE.setRunning(true);
            // Every listener call here, onStart, onSuccess and onFailure included, comes on a
            // thread-pool thread, while the library makes those three calls on the main thread.
            Task.Run(() => {
                var folder = Path.IsPathRooted(saveAt) ? saveAt : context.GetExternalFilesDir(saveAt)!.Path;
                Directory.CreateDirectory(folder);
                for (int index = 0; index < uris.Count && !cancelled; index++) {
                    string name = $"VID_{DateTime.Now:yyyyMMdd_HHmmss}_{index}.mp4";
                    string destination = isStreamable ? Path.Combine(context.CacheDir.Path, name) : Path.Combine(folder, name);
                    listener.onStart(index);
                    video.Result result;
                    try {
                        result = (video.Result) Compressor.INSTANCE.compressVideo(index, context, uris[index], destination,
                            isStreamable ? Path.Combine(folder, name) : null, configureWith, new ProgressListener(listener), null);
                    } catch (Exception e) {
                        result = new video.Result(index, false, e.Message, 0, null);
                    }
                    if (result.getSuccess())
                        listener.onSuccess(index, result.getSize(), result.getPath());
                    else if (!cancelled)
                        listener.onFailure(index, result.getFailureMessage() ?? "An error has occurred");
                }
            });
        }

        public static void cancel()
        {
            cancelled = true;
            Compressor.INSTANCE.setRunning(false);
        }

        sealed class ProgressListener : CompressionProgressListener
        {
            readonly CompressionListener listener;
            public ProgressListener(CompressionListener listener) { this.listener = listener; }
            public void onProgressChanged(int index, float percent) => listener.onProgress(index, percent);
            public void onProgressCancelled(int index) => listener.onCancelled(index);
        }
    }
}
