// The camera binding (003): turns a photo upright from its EXIF orientation, rotates, resizes and
// compresses it with ImageUtils, and writes each result into the folder.
using System;
using System.IO;
using Android.Graphics;
using IO.Caltatec.Camera;

namespace Examples
{
    static class CameraExample
    {
        public static void Run(string image, string folder)
        {
            // Creates the folder if absent, so the writes below have somewhere to go.
            Directory.CreateDirectory(folder);
            var utils = ImageUtils.Companion;
            var context = new Android.Content.Context();
            // Every later picture derives from this upright bitmap; the ! asserts a non-null
            // result.
            var upright = utils.RotateImageFromUri(context, Android.Net.Uri.FromFile(new Java.IO.File(Path.GetFullPath(image))))!;
            Write(folder, "upright.jpg", upright, utils);
            Write(folder, "rotated-90.jpg", utils.RotateBitmap(upright, 90f)!, utils);
            Write(folder, "resized-640.jpg", utils.Resize(context, upright, 640, 640)!, utils);
            // This overload resizes the raw file bytes, not the upright bitmap, and its output is
            // written unchanged, without CompressAndTransformToBytes.
            var bytes = utils.Resize(context, File.ReadAllBytes(image), 320, 320);
            File.WriteAllBytes(Path.Combine(folder, "resized-320.jpg"), bytes);
            Console.WriteLine($"resized-320.jpg: {bytes.Length} bytes");
        }

        /// <summary>
        /// Prints the bitmap's own width and height next to the size of the compressed bytes
        /// actually written.
        /// </summary>
        static void Write(string folder, string name, Bitmap bitmap, ImageUtils.CompanionCls utils)
        {
            var bytes = utils.CompressAndTransformToBytes(bitmap);
            File.WriteAllBytes(Path.Combine(folder, name), bytes);
            Console.WriteLine($"{name}: {bitmap.Width}x{bitmap.Height}, {bytes.Length} bytes");
        }
    }
}
