// The video-compressor binding (002): compresses a video into a folder and prints each listener call.
using System;
using System.IO;
using System.Threading;
using Com.Fenritix.Lightcompressorlibrary;
using Com.Fenritix.Lightcompressorlibrary.Config;

namespace Examples
{
    static class CompressExample
    {
        /// <summary>
        /// Prints each callback; the three ending ones (cancelled, failure, success) also set Done,
        /// which Run waits on.
        /// </summary>
        sealed class Listener : Java.Lang.Object, ICompressionListener
        {
            public readonly ManualResetEventSlim Done = new ManualResetEventSlim();
            public void OnStart(int index) => Console.WriteLine($"OnStart({index})");
            /// <summary>
            /// Shows at most one decimal, so 12.34 prints as 12.3.
            /// </summary>
            public void OnProgress(int index, float percent) => Console.WriteLine($"OnProgress({index}, {percent:0.#})");
            public void OnCancelled(int index) { Console.WriteLine($"OnCancelled({index})"); Done.Set(); }
            public void OnFailure(int index, string? failureMessage) { Console.WriteLine($"OnFailure({index}, {failureMessage})"); Done.Set(); }
            public void OnSuccess(int index, long size, string? path) { Console.WriteLine($"OnSuccess({index}, {size}, {path})"); Done.Set(); }
        }

        public static void Run(string video, string folder)
        {
            var listener = new Listener();
            // Medium quality with every other positional argument left null or false.
            var configuration = new Configuration(VideoQuality.Medium, null, false, null, false, false, null, null);
            Console.WriteLine(configuration);
            var source = Android.Net.Uri.FromFile(new Java.IO.File(Path.GetFullPath(video)));
            // Both paths are made absolute before they reach the library, and the source goes in
            // as a one-element array.
            VideoCompressor.Start(new Android.Content.Context(), new[] { source }, Path.GetFullPath(folder), listener, configuration);
            // Blocks the calling thread until an ending callback arrives; with none, it never
            // returns.
            listener.Done.Wait();
        }
    }
}
