/*
 * Extras pick the work: "type" 0 leads, after a camera permission check or request, to an image
 * capture written into a cache file, and any other value opens the document picker. Both go
 * through one launcher, with resultRequestId telling GetImageUris whether to read photoUri or the
 * returned intent. OnActivityResult pairs the Uris with the "fileNames" extra, saves each image,
 * publishes one message per image on the MvvmCross messenger and finishes.
 */
using Android.App;
using Android.Content.PM;
using AndroidX.Activity;
using AndroidX.Activity.Result;
using AndroidX.Activity.Result.Contract;
using IO.Caltatec.Camera;
using MvvmCross;
using MvvmCross.Plugin.Messenger;
using ServiceApp.Core.Infrastructure.Messages;
using ServiceApp.Core.Models.Enums;
using ServiceApp.Droid.DependencyService;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace ServiceApp.Droid.Activities
{
    /// <summary>
    /// Takes one photo or picks photos from the library, stores each as the next of the given file
    /// names, and reports each through MediaSelectedMessage before finishing itself.
    /// </summary>
    [Activity(Label = "Service App", Theme = "@style/MainTheme", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public class ImageActivity : ComponentActivity, IActivityResultCallback
    {
        private const int PhotoId = 10;
        private const int GalleryId = 11;
        private const int PermissionsId = 20;

        /// <summary>
        /// Set before each launch and read by GetImageUris, because the launcher's result carries
        /// no request code; its default 0 matches neither id, so it counts as a picker result.
        /// </summary>
        private int resultRequestId;
        private ActivityResultLauncher activityResultLauncher;
        private string[] targetFileNames;
        private Android.Net.Uri photoUri;

        protected override void OnCreate(Android.OS.Bundle bundle)
        {
            base.OnCreate(bundle);
            // Registered before the extras check so every path has a launcher; AndroidX allows
            // registration only before the activity starts.
            activityResultLauncher = RegisterForActivityResult(new ActivityResultContracts.StartActivityForResult(), this);

            if (Intent?.Extras == null)
            {
                return;
            }

            // A missing array becomes empty, which keeps the picker single-select and makes the
            // Zip in OnActivityResult pair nothing, so no image is saved.
            targetFileNames = Intent.Extras.GetStringArray("fileNames") ?? new string[0];

            // Media type 0 -> take a photo
            if (Intent.Extras.GetInt("type") == 0)
            {
                if (CheckSelfPermission(Android.Manifest.Permission.Camera) == Permission.Granted)
                {
                    TakePhoto();
                }
                else
                {
                    RequestPermissions(new[] { Android.Manifest.Permission.Camera }, PermissionsId);
                }
            }
            // Media type 1 -> pick photos from the library
            else
            {
                SelectPhotosFromGallery();
            }
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
            // Any other request code, or any denied permission, reports Cancelled and closes the
            // activity.
            if (requestCode == PermissionsId && grantResults.All(p => p == Permission.Granted))
            {
                TakePhoto();
                return;
            }

            PublishCancelled();
            Finish();
        }

        private void TakePhoto()
        {
            // The camera writes the full-size photo to the output Uri.
            photoUri = Android.Net.Uri.FromFile(new Java.IO.File(CacheDir, "photo_input.jpg"));
            var intent = new Android.Content.Intent(Android.Provider.MediaStore.ActionImageCapture);
            intent.PutExtra(Android.Provider.MediaStore.ExtraOutput, photoUri);

            resultRequestId = PhotoId;
            activityResultLauncher.Launch(intent);
        }

        private void SelectPhotosFromGallery()
        {
            var intent = new Android.Content.Intent(Android.Content.Intent.ActionOpenDocument);
            intent.SetType("image/*");
            // Multiple selection is offered only for more than one target name: three names allow
            // several picks, one name allows one.
            intent.PutExtra(Android.Content.Intent.ExtraAllowMultiple, targetFileNames.Length > 1);
            intent.AddCategory(Android.Content.Intent.CategoryOpenable);

            resultRequestId = GalleryId;
            activityResultLauncher.Launch(intent);
        }

        public async void OnActivityResult(Java.Lang.Object result)
        {
            var activityResult = result as ActivityResult;
            var uris = activityResult?.ResultCode == (int)Result.Ok ? GetImageUris(activityResult.Data) : new List<Android.Net.Uri>();
            // Cancelled is published, then the loop has nothing to do and the activity still
            // finishes below.
            if (uris.Count == 0)
            {
                PublishCancelled();
            }

            // Zip stops at the shorter side: five picked images with three names save the first
            // three, and one image with three names uses only the first name.
            foreach (var (uri, fileName) in uris.Zip(targetFileNames))
            {
                // The camera library turns the photo upright from its EXIF orientation, which the re-encoding drops.
                var source = ImageSource.FromStream(() => new System.IO.MemoryStream(ImageUtils.Companion.CompressAndTransformToBytes(ImageUtils.Companion.RotateImageFromUri(this, uri))));
                // A null path publishes ErrorDuringProcess for that image, and the loop goes on
                // with the next pair.
                var filePath = await MediaCapture.SavePictureToPersonalFolder(source, fileName);
                Mvx.IoCProvider.Resolve<IMvxMessenger>().Publish(filePath == null
                    ? new MediaSelectedMessage(this, MediaSelectedError.ErrorDuringProcess)
                    : new MediaSelectedMessage(this, MediaType.Image, filePath, ImageSource.FromFile(filePath)));
            }

            Finish();
        }

        private List<Android.Net.Uri> GetImageUris(Android.Content.Intent data)
        {
            if (resultRequestId == PhotoId)
            {
                return new List<Android.Net.Uri> { photoUri };
            }

            // A multi-selection arrives as ClipData with one item per image; a single pick arrives
            // in Data, and neither gives an empty list.
            if (data?.ClipData != null)
            {
                return Enumerable.Range(0, data.ClipData.ItemCount).Select(i => data.ClipData.GetItemAt(i).Uri).ToList();
            }

            return data?.Data == null ? new List<Android.Net.Uri>() : new List<Android.Net.Uri> { data.Data };
        }

        private void PublishCancelled()
        {
            Mvx.IoCProvider.Resolve<IMvxMessenger>().Publish(new MediaSelectedMessage(this, MediaSelectedError.Cancelled));
        }
    }
}
