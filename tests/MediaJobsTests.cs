/*
 * Drives the app's media capture service end to end. Each fact starts the app, scripts through
 * Device what the system activities return, calls an IMediaCapture method and waits for the
 * MediaSelectedMessage it publishes. Files go into a per-instance temporary folder that Dispose
 * deletes. A message carries the media type, the stored path (the given name plus .jpg or .mp4),
 * an optional error and a preview source. The tests check both the message and the files left on
 * disk.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Provider;
using ServiceApp.Core.DependencyService;
using ServiceApp.Core.Infrastructure.Messages;
using ServiceApp.Core.Models.Enums;
using Xamarin.Forms;
using Xunit;
using Device = Android.StandIn.Device;
using Uri = Android.Net.Uri;

namespace Tests
{
    public class MediaJobsTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each fact, so each fact gets its own folder.
        /// </summary>
        readonly string folder = Directory.CreateTempSubdirectory("media").FullName;
        readonly IMediaCapture capture;

        /// <summary>
        /// Start comes first, and the service is then taken from the app it launched.
        /// </summary>
        public MediaJobsTests()
        {
            TestApp.Start();
            capture = TestApp.Resolve<IMediaCapture>();
        }

        public void Dispose() => Directory.Delete(folder, true);

        /// <summary>
        /// File URIs let scripted activities hand back files from the test folder.
        /// </summary>
        static Uri FileUri(string path) => Uri.FromFile(new Java.IO.File(path));

        /// <summary>
        /// Encodes a width by height JPEG at quality 90 whose pixels vary with position, so decoded
        /// sizes and stored contents can be told apart.
        /// </summary>
        static byte[] Jpeg(int width, int height)
        {
            var bitmap = Bitmap.CreateBitmap(width, height, Bitmap.Config.Argb8888);
            for (int x = 0; x < width; x++)
                for (int y = 0; y < height; y++)
                    bitmap.SetPixel(x, y, unchecked((int) 0xFF000000) | (x * 7919 + y * 104729) % 0xFFFFFF);
            using var stream = new MemoryStream();
            bitmap.Compress(Bitmap.CompressFormat.Jpeg, 90, stream);
            return stream.ToArray();
        }

        static Bitmap Stored(string path) => BitmapFactory.DecodeFile(path)!;

        [Fact]
        public async Task ARecordedVideoIsCompressedToItsNameAndItsSourceDeleted()
        {
            // A 10 ms recording; the scripted capture activity returns its file URI as the result
            // data.
            var recorded = TestVideo.Write(System.IO.Path.Combine(folder, "recorded.mp4"), durationMs: 10);
            var content = File.ReadAllBytes(recorded);
            Device.SystemActivities[MediaStore.ActionVideoCapture] = intent => (Result.Ok, new Intent { Data = FileUri(recorded) });
            var name = System.IO.Path.Combine(folder, "42_video");

            // Next subscribes before calling TakeVideo, so the message cannot be published before
            // the test listens.
            var message = await TestApp.Next<MediaSelectedMessage>(() => capture.TakeVideo(name));

            // The stored video takes the name plus .mp4 and the same bytes as the recording, and
            // the recording itself is removed. No VideoActivity stays open, and Device records
            // exactly one encoder format, 1280 by 720 at 3,000,000 bit/s.
            Assert.Equal((MediaType.Video, name + ".mp4", (MediaSelectedError?) null), (message.MediaType, message.FilePath, message.Error));
            Assert.Equal(content, File.ReadAllBytes(name + ".mp4"));
            Assert.False(File.Exists(recorded));
            Assert.IsType<StreamImageSource>(message.Source);
            Assert.Empty(Device.Activities.OfType<ServiceApp.Droid.Activities.VideoActivity>());
            var encoder = Device.EncoderFormats.Single();
            Assert.Equal((1280, 720, 3_000_000), (encoder.GetInteger(Android.Media.MediaFormat.KeyWidth), encoder.GetInteger(Android.Media.MediaFormat.KeyHeight), encoder.GetInteger(Android.Media.MediaFormat.KeyBitRate)));
        }

        [Fact]
        public async Task APickedVideoKeepsItsSource()
        {
            var picked = TestVideo.Write(System.IO.Path.Combine(folder, "picked.mp4"));
            // The picked document is reached through a content URI that Device maps to the file.
            Device.ContentFiles["content://media/document/video:7"] = picked;
            Device.SystemActivities[Intent.ActionOpenDocument] = intent => (Result.Ok, new Intent { Data = Uri.Parse("content://media/document/video:7") });

            var message = await TestApp.Next<MediaSelectedMessage>(() => capture.ShowVideoLibrary(System.IO.Path.Combine(folder, "43_video")));

            Assert.Equal(MediaType.Video, message.MediaType);
            // Unlike a recording, the picked source stays after its copy is stored.
            Assert.True(File.Exists(picked) && File.Exists(message.FilePath));
        }

        [Fact]
        public async Task VideoErrors()
        {
            var name = System.IO.Path.Combine(folder, "44_video");
            // No capture activity is scripted in this fact, so the request ends as Cancelled.
            Assert.Equal(MediaSelectedError.Cancelled, (await TestApp.Next<MediaSelectedMessage>(() => capture.TakeVideo(name))).Error);

            // Denying the camera permission also yields Cancelled rather than a separate error.
            Device.DeniedPermissions.Add(Android.Manifest.Permission.Camera);
            Assert.Equal(MediaSelectedError.Cancelled, (await TestApp.Next<MediaSelectedMessage>(() => capture.TakeVideo(name))).Error);

            // A text file with an .mp4 name cannot be read as video; it is reported as
            // GenericException with the exception attached.
            var text = System.IO.Path.Combine(folder, "text.mp4");
            File.WriteAllText(text, "no video");
            Device.SystemActivities[Intent.ActionOpenDocument] = intent => (Result.Ok, new Intent { Data = FileUri(text) });
            var unreadable = await TestApp.Next<MediaSelectedMessage>(() => capture.ShowVideoLibrary(name));
            Assert.Equal(MediaSelectedError.GenericException, unreadable.Error);
            Assert.NotNull(unreadable.Exception);

            // A valid container with only an audio track is reported as CompressionFailed rather
            // than GenericException.
            Device.SystemActivities[Intent.ActionOpenDocument] = intent => (Result.Ok, new Intent { Data = FileUri(SoundOnly()) });
            Assert.Equal(MediaSelectedError.CompressionFailed, (await TestApp.Next<MediaSelectedMessage>(() => capture.ShowVideoLibrary(name))).Error);
        }

        /// <summary>
        /// Builds ftyp, a 100-byte mdat and a moov whose only track has a 'soun' handler (hdlr laid
        /// out as TestVideo writes it), so the file holds no video track.
        /// </summary>
        string SoundOnly()
        {
            var path = System.IO.Path.Combine(folder, "sound.mp4");
            var mdat = TestVideo.Box("mdat", TestVideo.Payload(100));
            var trak = TestVideo.Box("trak", TestVideo.Box("mdia", TestVideo.Box("hdlr", new byte[8], "soun"u8.ToArray(), new byte[13])));
            File.WriteAllBytes(path, TestVideo.Ftyp.Concat(mdat).Concat(TestVideo.Box("moov", trak)).ToArray());
            return path;
        }

        [Fact]
        public async Task TakenAndPickedPhotosAreStoredAsJpegs()
        {
            // The camera is scripted to write a 60 by 40 JPEG tagged with orientation 6 to the
            // output URI the app passes, then to return Ok without data.
            Device.SystemActivities[MediaStore.ActionImageCapture] = intent => {
                File.WriteAllBytes(((Uri) intent.GetParcelableExtra(MediaStore.ExtraOutput)!).Path!, CameraTests.WithOrientation(Jpeg(60, 40), 6));
                return (Result.Ok, null);
            };
            var name = System.IO.Path.Combine(folder, "1_photo");
            var taken = await TestApp.Next<MediaSelectedMessage>(() => capture.TakePhoto(name));
            Assert.Equal((MediaType.Image, name + ".jpg"), (taken.MediaType, taken.FilePath));
            // The stored photo is expected at 40 by 60: width and height swap, so the stored
            // pixels follow the tag.
            Assert.Equal((40, 60), (Stored(taken.FilePath).Width, Stored(taken.FilePath).Height));

            // The two library images are 20 and 21 pixels wide, so their widths show which source
            // went to which name.
            for (int i = 0; i < 2; i++) {
                File.WriteAllBytes(System.IO.Path.Combine(folder, $"pick{i}.jpg"), Jpeg(20 + i, 10));
                Device.ContentFiles[$"content://media/document/image:{i}"] = System.IO.Path.Combine(folder, $"pick{i}.jpg");
            }
            var clip = new ClipData(new ClipData.Item(Uri.Parse("content://media/document/image:0")));
            clip.AddItem(new ClipData.Item(Uri.Parse("content://media/document/image:1")));
            // The picker returns both items only when the app asks for multiple selection;
            // otherwise it reports Canceled.
            Device.SystemActivities[Intent.ActionOpenDocument] = intent => (intent.Extras!.GetBoolean(Intent.ExtraAllowMultiple) ? Result.Ok : Result.Canceled, new Intent { ClipData = clip });
            var names = new[] { System.IO.Path.Combine(folder, "1_a"), System.IO.Path.Combine(folder, "1_b") };
            // Two messages are awaited and sorted by path, so the check does not depend on their
            // arrival order; the first clip item is expected under the first name.
            var picked = await TestApp.Await<MediaSelectedMessage>(2, () => capture.ShowLibrary(names));
            Assert.Equal(new[] { (names[0] + ".jpg", 20), (names[1] + ".jpg", 21) }, picked.Select(m => (m.FilePath, Stored(m.FilePath).Width)).OrderBy(p => p.Item1));

            // With no scripted activity left, taking a photo ends as Cancelled.
            Device.SystemActivities.Clear();
            Assert.Equal(MediaSelectedError.Cancelled, (await TestApp.Next<MediaSelectedMessage>(() => capture.TakePhoto(name))).Error);
        }

        [Fact]
        public async Task StorePhotoReplacesTheFile()
        {
            var name = System.IO.Path.Combine(folder, "2_photo");
            // A 300 by 300 photo is stored first, so the second store has a file to replace.
            await capture.StorePhoto(name, ImageSource.FromStream(() => new MemoryStream(Jpeg(300, 300))));
            // Wait inside the trigger blocks until the store finishes; the subscription is already
            // in place, so the message is still caught.
            var small = await TestApp.Next<MediaSelectedMessage>(() => capture.StorePhoto(name, ImageSource.FromStream(() => new MemoryStream(Jpeg(8, 8)))).Wait());

            Assert.Equal((MediaType.Image, name + ".jpg"), (small.MediaType, small.FilePath));
            Assert.Equal(8, Stored(small.FilePath).Width);
            // Under 2000 bytes shows that the 300 by 300 content is gone from the file.
            Assert.True(new FileInfo(small.FilePath).Length < 2000);

            // A font glyph source is reported as ErrorDuringProcess.
            var failed = await TestApp.Next<MediaSelectedMessage>(() => capture.StorePhoto(name, new FontImageSource { Glyph = "x" }).Wait());
            Assert.Equal(MediaSelectedError.ErrorDuringProcess, failed.Error);
        }

        [Fact]
        public async Task ThumbnailsCameraAndErrorMessages()
        {
            // The default test video is 1920 by 1080, and its PNG thumbnail is expected at 240 by
            // 135, one eighth of each side.
            var thumbnail = (StreamImageSource) capture.CreateVideoThumbnail(TestVideo.Write(System.IO.Path.Combine(folder, "v.mp4")));
            using var png = await thumbnail.Stream(default);
            var bitmap = BitmapFactory.DecodeStream(png!)!;
            Assert.Equal((240, 135), (bitmap.Width, bitmap.Height));
            // A missing file falls back to a file image source named VideoUploaded.
            Assert.Equal("VideoUploaded", ((FileImageSource) capture.CreateVideoThumbnail(System.IO.Path.Combine(folder, "missing.mp4"))).File);

            Assert.True(capture.HasCamera());
            // HasCamera follows Device.HasCamera, checked before and after turning it off.
            Device.HasCamera = false;
            Assert.False(capture.HasCamera());

            // Errors are shown as long toasts carrying the given text.
            capture.ShowErrorMessage("Upload failed");
            Assert.Equal(("Upload failed", Android.Widget.ToastLength.Long), (Device.Toasts.Last().Text, Device.Toasts.Last().Duration));
        }
    }
}
