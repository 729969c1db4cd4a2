/*
 * Runs one queued media upload as a WorkManager job. DoWork reads the "filePath" input, builds a
 * ServiceCallMedia from it and blocks on the core upload service. The job reports success or
 * failure. Either way, the upload is marked not pending again and a MediaUploadedMessage for the
 * call id is sent to the messenger.
 */
using System;

using Android.Content;
using AndroidX.Work;

using MvvmCross;
using MvvmCross.Plugin.Messenger;

using Microsoft.Extensions.Logging;

using ServiceApp.Core.Infrastructure.Messages;
using ServiceApp.Core;
using ServiceApp.Core.Interfaces;
using ServiceApp.Core.Models;

namespace ServiceApp.Droid.Services
{
    public class MediaUploadWorker : Worker
    {
        private readonly IMediaUploadService mediaUploadService;
        private readonly IUploadStatusService uploadStatusService;
        private readonly IMvxMessenger messenger;
        private readonly ILogger logger;

        /// <summary>
        /// The Xamarin runtime uses this constructor to wrap an existing Java object. It resolves
        /// no services, so the fields stay null.
        /// </summary>
        public MediaUploadWorker(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>
        /// Services come from the MvvmCross container, so that container must be set up before
        /// WorkManager creates this worker.
        /// </summary>
        public MediaUploadWorker(Context context, WorkerParameters workerParams) : base(context, workerParams)
        {
            mediaUploadService = Mvx.IoCProvider.Resolve<IMediaUploadService>();
            uploadStatusService = Mvx.IoCProvider.Resolve<IUploadStatusService>();
            messenger = Mvx.IoCProvider.Resolve<IMvxMessenger>();
            var loggerFactory = Mvx.IoCProvider.Resolve<ILoggerFactory>();
            logger = loggerFactory.CreateLogger(nameof(MediaUploadWorker));
        }

        protected ListenableWorker.Result OnHandleWork(string filePath)
        {
            var media = new ServiceCallMedia(filePath);
            // The call id is read before the try block so that the finally block can publish it
            // even when the upload throws.
            var callDbId = media.CallId;

            try
            {
                uploadStatusService.MarkMediaUploadAsPending(media);
                var task = mediaUploadService.UploadMedia(media);
                // Wait blocks the worker thread until the upload ends. A faulted task throws an
                // AggregateException, which the catch turns into a failure result that WorkManager
                // does not retry.
                task.Wait();

                logger.LogInformation("Did upload media!");
                return Result.InvokeSuccess();
            }
            catch (Exception exception)
            {
                logger.LogError(exception, "Uploading media file has failed.");
                return Result.InvokeFailure();
            }
            finally
            {
                uploadStatusService.MarkMediaUploadAsNotPending(media);
                var message = new MediaUploadedMessage(this, callDbId);
                messenger.Publish(message);
            }
        }

        public override Result DoWork()
        {
            var filePath = InputData.GetString("filePath");
            return OnHandleWork(filePath);
        }
    }
}
