/*
 * Obtains one video and re-encodes it to MP4. Based on the "type" intent extra, the video is
 * either recorded through the camera capture intent or picked with the document picker. Both
 * launches go through the single ActivityResultLauncher registered in OnCreate. Because that
 * callback carries no request code, resultRequestId records which launch is pending;
 * ProcessActivityResult reads it to decide whether the source was a fresh recording. The chosen
 * video's size and bit rate are read and passed with a scaled target size to the compressor, whose
 * VideoCompressorListener receives the source path, the target path named after the first
 * "fileNames" extra, and the delete flag. Cancellations, refused permissions and exceptions are
 * reported as MediaSelectedMessage through the MvvmCross messenger.
 */
using Android.App;
using Android.Content.PM;
using AndroidX.Activity;
using AndroidX.Activity.Result;
using AndroidX.Activity.Result.Contract;
using Com.Fenritix.Lightcompressorlibrary;
using Com.Fenritix.Lightcompressorlibrary.Config;
using MvvmCross;
using MvvmCross.Plugin.Messenger;
using ServiceApp.Core.Infrastructure.Messages;
using ServiceApp.Core.Models.Enums;
using System;
using System.Linq;

namespace ServiceApp.Droid.Activities
{
    /// <summary>
    /// Handling rotation in place keeps OnCreate from running again, which would launch a second
    /// capture and reset the pending request id.
    /// </summary>
    [Activity(Label = "Service App", Theme = "@style/MainTheme", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public class VideoActivity : ComponentActivity, IActivityResultCallback
    {
        /// <summary>
        /// Local ids that are never sent to Android; they are stored in resultRequestId to tell a
        /// recording from a gallery pick.
        /// </summary>
        private const int VideoId = 12;
        private const int GalleryId = 13;
        /// <summary>
        /// Request code that OnRequestPermissionsResult compares against to recognise the camera
        /// permission request.
        /// </summary>
        private const int PermissionsId = 21;
        /// <summary>
        /// Sent as the capture intent's video quality extra, where Android defines 1 as high and 0
        /// as low quality.
        /// </summary>
        private const int VideoQuality = 1;

        /// <summary>
        /// Set just before each Launch and read back when the launcher reports its result.
        /// </summary>
        private int resultRequestId;
        private ActivityResultLauncher activityResultLauncher;
        /// <summary>
        /// Base name without an extension. ".mp4" is appended for the compressed output and
        /// "_input" for the capture extra. It is null when the "fileNames" extra is missing.
        /// </summary>
        private string targetFileName;

        private static string[] RequiredPermissions
        {
            get
            {
                if (Android.OS.Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.Tiramisu)
                {
                    return new[] { Android.Manifest.Permission.Camera };
                }

                return new[]
                {
                    Android.Manifest.Permission.Camera,
                    Android.Manifest.Permission.WriteExternalStorage,
                    Android.Manifest.Permission.ReadExternalStorage,
                };
            }
        }

        protected override void OnCreate(Android.OS.Bundle bundle)
        {
            base.OnCreate(bundle);
            // AndroidX requires this registration before the activity is started, so it has to
            // happen here. The StartActivityForResult contract hands an ActivityResult to
            // OnActivityResult below.
            activityResultLauncher = RegisterForActivityResult(new ActivityResultContracts.StartActivityForResult(), this);

            // Without extras, nothing is launched and the activity stays open.
            if (Intent?.Extras == null)
            {
                return;
            }

            // Bundle.GetInt returns 0 for a missing key, so a missing "type" records a video. Any
            // nonzero value opens the gallery.
            var mediaType = Intent.Extras.GetInt("type");
            targetFileName = this.Intent.Extras.GetStringArray("fileNames")?.FirstOrDefault();

            // Media type 0 -> record video
            if (mediaType == 0)
            {
                if (HasRequiredPermissions())
                {
                    CaptureVideo();
                }
                else
                {
                    // Only recording asks for permissions; the gallery path requests none here.
                    // The outcome is handled in OnRequestPermissionsResult.
                    RequestPermissions(RequiredPermissions, PermissionsId);
                }
            }
            // Media type 1 -> use video from file storage
            else
            {
                SelectVideoFromGallery();
            }
        }

        public void OnActivityResult(Java.Lang.Object? result)
        {
            // A null or non-ActivityResult object is ignored: no message is published and the
            // activity is not finished.
            if(result is not ActivityResult activityResult)
            {
                return;
            }

            ProcessActivityResult(
                    resultCode: activityResult.ResultCode,
                    requestCode: resultRequestId,
                    intent: activityResult.Data);
        }

        private void ProcessActivityResult(int resultCode, int requestCode, Android.Content.Intent? intent)
        {
            // Check if result is Ok and no back operation and selected data is available
            var fileUri = intent?.Data;
            // A cancelled capture or pick and a successful result without a Uri are both reported
            // as Cancelled.
            if (resultCode != (int)Result.Ok || fileUri == null)
            {
                var messenger = Mvx.IoCProvider.Resolve<IMvxMessenger>();
                messenger.Publish(new MediaSelectedMessage(this, MediaSelectedError.Cancelled));
            }
            else
            {
                // The delete flag is true only for recordings, so the listener never receives it
                // set for a file picked from the gallery.
                CompressVideo(fileUri, requestCode == VideoId);
            }

            // Called right after CompressVideo returns. The compressor is given ApplicationContext
            // rather than this activity.
            Finish();
        }

        private static System.Drawing.Size GetVideoSize(Android.Media.MediaMetadataRetriever retriever)
        {
            // A missing metadata value converts to 0; the compressor then sizes the output itself.
            var videoHeight = Convert.ToInt32(retriever.ExtractMetadata(Android.Media.MetadataKey.VideoHeight));
            var videoWidth = Convert.ToInt32(retriever.ExtractMetadata(Android.Media.MetadataKey.VideoWidth));

            return new System.Drawing.Size(videoWidth, videoHeight);
        }

        private static int GetVideoBitRate(Android.Media.MediaMetadataRetriever retriever)
        {
            // A missing value converts to 0. A non-numeric string throws FormatException, which
            // CompressVideo catches and reports.
            return Convert.ToInt32(retriever.ExtractMetadata(Android.Media.MetadataKey.Bitrate));
        }

        private void CompressVideo(Android.Net.Uri fileUri, bool deleteSource)
        {
            try
            {
                // Opens the video read-only. A null ContentResolver or descriptor leads to the
                // exception below, which is reported as GenericException.
                var fileDescriptor = ContentResolver?.OpenFileDescriptor(fileUri, "r");
                if(fileDescriptor == null)
                {
                    throw new Exception("Failed to open file descriptor of video attachment.");
                }

                using (var dataRetriever = new Android.Media.MediaMetadataRetriever())
                {
                    try
                    {
                        dataRetriever.SetDataSource(fileDescriptor.FileDescriptor);
                    }
                    finally
                    {
                        // The retriever no longer needs the descriptor once its data source is set.
                        fileDescriptor.Close();
                    }

                    // Output path for the compressed file. The capture used the same base name
                    // with "_input" appended.
                    var targetFilePath = targetFileName + ".mp4";

                    var sourceSize = GetVideoSize(dataRetriever);
                    var sourceBitRate = GetVideoBitRate(dataRetriever);

                    // Size and bit rate are read before Release, because the retriever cannot be
                    // queried afterwards.
                    dataRetriever.Release();

                    StartCompressVideo(fileUri, targetFilePath, sourceSize, sourceBitRate, deleteSource);
                }
            }
            catch (Exception e)
            {
                var messenger = Mvx.IoCProvider.Resolve<IMvxMessenger>();
                // Any exception from opening, reading metadata or starting compression is
                // published with the exception attached.
                messenger.Publish(new MediaSelectedMessage(this, MediaSelectedError.GenericException, e));
            }
        }

        private void StartCompressVideo(Android.Net.Uri sourcePath, string targetPath,
            System.Drawing.Size sourceSize, int sourceBitRate, bool deleteSource)
        {
            // Scales the video so its shorter side becomes 720. For 1280x960 the ratio is 720/960
            // = 0.75, giving 960x720, and 640x480 is scaled up by 1.5 to 960x720. A 0 dimension
            // makes the ratio infinite.
            const int maskSize = 720;
            double ratio = Convert.ToDouble(maskSize) / Math.Min(sourceSize.Width, sourceSize.Height);
            // Caps the bit rate at 3,000,000. For example, 8,000,000 becomes 3,000,000 while
            // 2,000,000 is kept.
            int bitRate = Math.Min(sourceBitRate, 3000000); // 3Mbps

            // The listener receives the Uri's path component, not the content Uri itself.
            VideoCompressorListener listener = new VideoCompressorListener(sourcePath.Path, targetPath, deleteSource);
            
            // Math.Ceiling rounds fractional results up, so 0.75 applied to 1001 gives 751.
            var height = Math.Ceiling(sourceSize.Height * ratio);
            var width = Math.Ceiling(sourceSize.Width * ratio);

            // Medium quality, no frame rate, the capped bit rate, and the scaled height and width
            // as boxed Java values. When the ratio is not finite, both size values are null.
            Com.Fenritix.Lightcompressorlibrary.Config.Configuration configuration = new Com.Fenritix.Lightcompressorlibrary.Config.Configuration(
                    Com.Fenritix.Lightcompressorlibrary.VideoQuality.Medium,
                    null, // frame rate
                    false,
                    Java.Lang.Integer.ValueOf(bitRate),
                    false,
                    false,
                    double.IsFinite(ratio) ? Java.Lang.Double.ValueOf(height) : null,
                    double.IsFinite(ratio) ? Java.Lang.Double.ValueOf(width) : null
            );

            // Compresses the single source Uri into the standard Movies directory and reports
            // progress and the outcome to the listener.
            VideoCompressor.Start(
                ApplicationContext,
                new[] { sourcePath },
                false,
                Android.OS.Environment.DirectoryMovies,
                listener,
                configuration
            );
        }

        private void CaptureVideo()
        {
            var intent = new Android.Content.Intent(Android.Provider.MediaStore.ActionVideoCapture);
            // Asks the capture app to stop recording after 30 seconds.
            intent.PutExtra(Android.Provider.MediaStore.ExtraDurationLimit, 30);
            intent.PutExtra(Android.Provider.MediaStore.ExtraVideoQuality, VideoQuality);

            // The "_input" suffix keeps the capture name distinct from the compressed file's
            // ".mp4" target.
            intent.PutExtra(Android.Provider.MediaStore.ExtraOutput, this.targetFileName + "_input");

            // Must be set before Launch, because the callback reads it to recognise a recording.
            resultRequestId = VideoId;
            activityResultLauncher.Launch(intent);
        }

        private bool HasRequiredPermissions()
        {
            // only check for android 6 (api 23) or newer
            if (Android.OS.Build.VERSION.SdkInt < Android.OS.BuildVersionCodes.M)
            {
                return true;
            }

            return RequiredPermissions.All(p => CheckSelfPermission(p) == Android.Content.PM.Permission.Granted);
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults)
        {
            if (requestCode == PermissionsId)
            {
                // An empty grantResults array also passes this check, because All is true when
                // there are no elements.
                if(grantResults.All(p => p == Android.Content.PM.Permission.Granted))
                {
                    CaptureVideo();
                    return;
                }
            }

            // A refusal or an unknown request code is reported as Cancelled before the activity
            // closes.
            var messenger = Mvx.IoCProvider.Resolve<IMvxMessenger>();
            messenger.Publish(new MediaSelectedMessage(this, MediaSelectedError.Cancelled));
            Finish();
        }

        private void SelectVideoFromGallery()
        {
            // The document picker, limited to videos that can be opened as streams, returns a
            // content Uri. CompressVideo then reads it through ContentResolver. The duration-limit
            // extra is attached here too.
            Android.Content.Intent intent = new Android.Content.Intent();
            intent.SetType("video/*");
            intent.PutExtra(Android.Provider.MediaStore.ExtraDurationLimit, 30);
            intent.SetAction(Android.Content.Intent.ActionOpenDocument);
            intent.AddCategory(Android.Content.Intent.CategoryOpenable);

            // Marks the pending result as a gallery pick, so its source is not flagged for
            // deletion.
            resultRequestId = GalleryId;
            activityResultLauncher.Launch(intent);
        }
    }
}
