/*
 * Queues a one-time WorkManager job that runs MediaUploadWorker. The media's file path is passed
 * under the "filePath" input key, which the worker reads back in DoWork. The upload itself runs
 * later, when WorkManager executes the job.
 */
using Android.App;
using Android.Content;
using AndroidX.Work;
using ServiceApp.Core.DependencyService;
using ServiceApp.Core.Models;
using Data = AndroidX.Work.Data;
using ServiceApp.Droid.Services;

namespace ServiceApp.Droid.DependencyService
{
    public class MediaUploader : IMediaUploader
    {
        public void UploadMedia(ServiceCallMedia media)
        {
            var context = Application.Context;
            var dataBuilder = new Data.Builder();
            dataBuilder.PutString("filePath", media.FilePath);

            var work = new OneTimeWorkRequest.Builder(typeof(MediaUploadWorker))
                .SetInputData(dataBuilder.Build())
                .Build();

            WorkManager.GetInstance(context).BeginWith(work).Enqueue();
        }
    }
}
