/*
 * Receives the compressor's callbacks for one video whose source and target paths are fixed at
 * construction; OnStart and OnProgress do nothing, and each of the other three publishes one
 * MediaSelectedMessage on the MvvmCross messenger, so subscribers hear once per finished, failed
 * or cancelled compression.
 */
using System;
using System.IO;
using Com.Fenritix.Lightcompressorlibrary;
using MvvmCross;
using MvvmCross.Plugin.Messenger;
using ServiceApp.Core.DependencyService;
using ServiceApp.Core.Infrastructure.Messages;
using ServiceApp.Core.Models.Enums;

namespace ServiceApp.Droid
{
    /// <summary>
    /// Takes the compressor's result: moves the compressed video to the target path, deletes the
    /// source when asked, and reports the video with its thumbnail, or why there is none.
    /// </summary>
    public class VideoCompressorListener : Java.Lang.Object, ICompressionListener
    {
        private readonly string sourcePath;
        private readonly string targetPath;
        private readonly bool deleteSource;

        public VideoCompressorListener(string sourcePath, string targetPath, bool deleteSource)
        {
            this.sourcePath = sourcePath;
            this.targetPath = targetPath;
            this.deleteSource = deleteSource;
        }

        public void OnStart(int index)
        {
        }

        public void OnProgress(int index, float percent)
        {
        }

        public void OnSuccess(int index, long size, string path)
        {
            // Overwrites any file at the target; if the move throws, the source is kept and
            // nothing is published.
            File.Move(path, targetPath, true);
            // The source goes only after the move succeeded, and only if asked and still present.
            if (deleteSource && File.Exists(sourcePath))
            {
                File.Delete(sourcePath);
            }

            // Made after the move, since it reads the file at targetPath.
            var thumbnail = Mvx.IoCProvider.Resolve<IMediaCapture>().CreateVideoThumbnail(targetPath);
            Publish(new MediaSelectedMessage(this, MediaType.Video, targetPath, thumbnail));
        }

        public void OnFailure(int index, string failureMessage)
        {
            Publish(new MediaSelectedMessage(this, MediaSelectedError.CompressionFailed, new Exception(failureMessage)));
        }

        public void OnCancelled(int index)
        {
            Publish(new MediaSelectedMessage(this, MediaSelectedError.Cancelled));
        }

        private static void Publish(MediaSelectedMessage message)
        {
            Mvx.IoCProvider.Resolve<IMvxMessenger>().Publish(message);
        }
    }
}
