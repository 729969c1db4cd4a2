/*
 * Carries out the core media requests on Android. Photo, video and library requests all go through
 * StartActivity. It starts ImageActivity or VideoActivity in a new task with an int "type" extra
 * and a "fileNames" array; the type is 0 from TakePhoto and TakeVideo and 1 from the two library
 * methods. StorePhoto turns a Xamarin.Forms ImageSource into a JPEG file and reports the outcome
 * through the MvvmCross messenger. CreateVideoThumbnail builds a preview ImageSource from a video
 * file.
 */
using System;
using System.Threading.Tasks;

using Android;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Media;
using Android.OS;
using Android.Provider;
using Android.Runtime;
using Android.Widget;

using ServiceApp.Core.DependencyService;
using ServiceApp.Core.Infrastructure.Messages;
using ServiceApp.Core.Interfaces;
using ServiceApp.Core.Models.Enums;
using System.IO;

using MvvmCross;
using MvvmCross.Plugin.Messenger;

using Java.IO;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

using Application = Android.App.Application;
using ServiceApp.Droid.Activities;

namespace ServiceApp.Droid.DependencyService
{
    public class MediaCapture : IMediaCapture
    {
        public void TakePhoto(string fileName)
        {
            StartImageActivityIntent(0, fileName);
        }

        public void TakeVideo(string fileName)
        {
            StartVideoActivityIntent(0, fileName);
        }

        public bool HasCamera()
        {
            var context = Application.Context;
            // A null PackageManager counts as having no camera.
            return context.PackageManager?.HasSystemFeature(PackageManager.FeatureCamera) ?? false;
        }

        public ImageSource CreateVideoThumbnail(string fileName)
        {
            // GetThumbnail returns null for a missing file or an IOException, and then the fixed
            // file image named VideoUploaded is returned instead. The using declaration disposes
            // the bitmap when the method ends.
            using var videoThumbnail = GetThumbnail(fileName);
            if(videoThumbnail == null)
            {
                return ImageSource.FromFile("VideoUploaded");
            }

            using var stream = new MemoryStream();
            // PNG is lossless, so Android ignores the quality value 5 here.
            videoThumbnail.Compress(Bitmap.CompressFormat.Png, 5, stream);
            var bitmapData = stream.ToArray();
            // The bytes are copied out once, and the factory wraps them in a fresh MemoryStream on
            // every call. This lets the image be loaded again after the original stream has been
            // disposed.
            return ImageSource.FromStream(() => new MemoryStream(bitmapData));
        }

        public async Task StorePhoto(string fileName, ImageSource source)
        {
            var fileSystem = Mvx.IoCProvider.Resolve<IFileSystem>();
            var messenger = Mvx.IoCProvider.Resolve<IMvxMessenger>();

            // Removes fileName through the shared file system service before the picture is saved
            // beside it as fileName plus ".jpg".
            fileSystem.DeleteFile(fileName);

            var filePath = await SavePictureToPersonalFolder(source, fileName);
            // A null path means saving failed, so subscribers get an error message. Otherwise they
            // get the image type, the .jpg path and the original source.
            messenger.Publish(filePath == null ? new MediaSelectedMessage(this, MediaSelectedError.ErrorDuringProcess) : new MediaSelectedMessage(this, MediaType.Image, filePath, source));
        }

        public void ShowLibrary(string[] fileNames)
        {
            StartActivity(1, fileNames, typeof(ImageActivity));
        }

        public void ShowVideoLibrary(string fileName)
        {
            StartVideoActivityIntent(1, fileName);
        }

        public void ShowErrorMessage(string errorMessage)
        {
            Toast.MakeText(Application.Context, errorMessage, ToastLength.Long)?.Show();
        }

        private static void StartImageActivityIntent(int type, string fileName)
        {
            StartActivity(type, new []{ fileName }, typeof(ImageActivity));
        }

        private static void StartVideoActivityIntent(int type, string fileName)
        {
            StartActivity(type, new[] { fileName }, typeof(VideoActivity));
        }

        private static void StartActivity(int type, string[] fileNames, Type activityType)
        {
            var intent = new Intent(Application.Context, activityType);
            // The started activity must read back these exact keys, "type" and "fileNames".
            intent.PutExtra("type", type);
            intent.PutExtra("fileNames", fileNames);
            // NewTask is needed because the application context, not an activity, starts the
            // activity.
            intent.SetFlags(ActivityFlags.NewTask);
            Application.Context.StartActivity(intent);
        }

        private static IImageSourceHandler GetHandler(ImageSource source)
        {
            // Only file and stream sources have a handler. Any other kind of source yields null,
            // which CompressImage turns into false.
            return source switch
            {
                FileImageSource _ => new FileImageSourceHandler(),
                StreamImageSource _ => new StreamImagesourceHandler(),
                _ => null
            };
        }

        public static async Task<string> SavePictureToPersonalFolder(ImageSource imgSrc, string targetFileName)
        {
            // For example, "photo1" is saved as "photo1.jpg". The path is returned only when
            // compression reports success, and any exception yields null.
            var targetFilePath = targetFileName + ".jpg";

            try
            {
                var ok = await CompressImage(imgSrc, targetFilePath);
                return ok ? targetFilePath : null;
            }
            catch (System.Exception)
            {
                return null;
            }
        }

        private static Bitmap GetThumbnail(string filePath)
        {
            var file = new Java.IO.File(filePath);
            if (!file.Exists())
            {
                return null;
            }

            try
            {
                // Below Android 10 (API 29) the path-based overload with MiniKind is used. From
                // Android 10 on, the File-based overload builds a thumbnail sized for 240 by 240
                // pixels.
                return Build.VERSION.SdkInt < BuildVersionCodes.Q
                    ? ThumbnailUtils.CreateVideoThumbnail(filePath, ThumbnailKind.MiniKind)
                    : ThumbnailUtils.CreateVideoThumbnail(file, new Android.Util.Size(240, 240), null);
            }
            catch (Java.IO.IOException)
            {
                return null;
            }
        }

        private static async Task<bool> CompressImage(ImageSource imageSrc, string targetFilePath)
        {
            var handler = GetHandler(imageSrc);
            if (handler == null)
            {
                return false;
            }

            // FileMode.Create overwrites any existing file at the path. The bitmap is
            // JPEG-compressed at quality 85 into it, and both the stream and the bitmap are
            // disposed before true is returned.
            await using (var fileStream = new FileStream(targetFilePath, FileMode.Create))
            using (var image = await handler.LoadImageAsync(imageSrc, Application.Context))
            {
                await image.CompressAsync(Bitmap.CompressFormat.Jpeg, 85, fileStream);
            }

            return true;
        }
    }
}
