/*
 * Tests the camera library's image helpers through the Kotlin companion: JPEG encoding, rotation
 * by angle or by EXIF orientation, resizing, photo file URIs, YUV to ARGB conversion and preview
 * transformation matrices. A 40x20 blue bitmap with a red 4x4 block at the top left is the common
 * input. Each transform is checked by output size and by where the red block ends up, and IsRed
 * allows for JPEG colour drift.
 */
using System;
using System.IO;
using System.Linq;
using Android.Graphics;
using IO.Caltatec.Camera;
using Xunit;

namespace Tests
{
    public class CameraTests
    {
        static readonly ImageUtils.CompanionCls Utils = ImageUtils.Companion;
        const int Red = unchecked((int) 0xFFFF0000), Blue = unchecked((int) 0xFF0000FF);

        /// <summary>A blue bitmap with a red top-left pixel block.</summary>
        static Bitmap Marked(int width, int height)
        {
            var bitmap = Bitmap.CreateBitmap(width, height, Bitmap.Config.Argb8888);
            for (int x = 0; x < width; x++)
                for (int y = 0; y < height; y++)
                    bitmap.SetPixel(x, y, x < 4 && y < 4 ? Red : Blue);
            return bitmap;
        }

        static byte[] Jpeg(Bitmap bitmap) => Utils.CompressAndTransformToBytes(bitmap);

        /// <summary>
        /// Inserts an APP1 segment right after the two-byte start marker; its length, high byte
        /// then low byte, counts the payload plus the two length bytes, and the orientation value
        /// goes into the appended bytes.
        /// </summary>
        internal static byte[] WithOrientation(byte[] jpeg, int orientation)
        {
            var exif = "Exif\0\0MM\0\x2A\0\0\0\x08\0\x01\x01\x12\0\x03\0\0\0\x01\0"u8.ToArray().Concat(new byte[] { (byte) orientation, 0, 0, 0, 0, 0, 0 }).ToArray();
            var app1 = new byte[] { 0xFF, 0xE1, (byte) ((exif.Length + 2) >> 8), (byte) (exif.Length + 2) }.Concat(exif);
            return jpeg.Take(2).Concat(app1).Concat(jpeg.Skip(2)).ToArray();
        }

        static bool IsRed(int argb) => new Color(argb).R > 200 && new Color(argb).B < 60;

        static Bitmap Decode(byte[] jpeg) => BitmapFactory.DecodeByteArray(jpeg, 0, jpeg.Length)!;

        [Fact]
        public void ImageUtilities()
        {
            var bitmap = Marked(40, 20);
            var jpeg = Jpeg(bitmap);
            Assert.Equal(new byte[] { 0xFF, 0xD8 }, jpeg.Take(2));
            Assert.Equal((40, 20), (Decode(jpeg).Width, Decode(jpeg).Height));

            // Turning 90 degrees swaps the size to 20x40 and moves red from the top left to the
            // top right.
            var rotated = Utils.RotateBitmap(bitmap, 90f)!;
            Assert.Equal((20, 40), (rotated.Width, rotated.Height));
            Assert.True(IsRed(rotated.GetPixel(19, 0)) && !IsRed(rotated.GetPixel(0, 0)));
            // An integer argument acts as an orientation code: 3 turns the image upside down,
            // putting red at the bottom right, and 1 returns the same bitmap.
            var upsideDown = Utils.RotateBitmap(bitmap, 3)!;
            Assert.True(IsRed(upsideDown.GetPixel(39, 19)));
            Assert.Same(bitmap, Utils.RotateBitmap(bitmap, 1));

            // Orientation 6 in the JPEG gives the same upright 20x40 result as the 90 degree turn.
            var upright = Decode(Utils.RotateBitmap(WithOrientation(jpeg, 6)));
            Assert.Equal((20, 40), (upright.Width, upright.Height));
            Assert.True(IsRed(upright.GetPixel(18, 1)));
            Assert.Equal("Not an image", Assert.Throws<Java.Lang.IllegalArgumentException>(() => Utils.RotateBitmap("notes"u8.ToArray())).Message);

            // Resize fits the 2:1 image inside the box, 40x20 into 10x10 giving 10x5, and never
            // enlarges: asked for 100x100 it returns the same bitmap.
            var resized = Utils.Resize(new Android.Content.Context(), bitmap, 10, 10)!;
            Assert.Equal((10, 5), (resized.Width, resized.Height));
            Assert.Same(bitmap, Utils.Resize(new Android.Content.Context(), bitmap, 100, 100));
            var resizedJpeg = Decode(Utils.Resize(new Android.Content.Context(), jpeg, 20, 20));
            Assert.Equal((20, 10), (resizedJpeg.Width, resizedJpeg.Height));

            var context = new Android.Content.Context();
            var uri = Utils.GetPhotoFileUri(context, "photo.jpg")!;
            Assert.Equal(("file", System.IO.Path.Combine(context.FilesDir.AbsolutePath, "photo.jpg")), (uri.Scheme, uri.Path));
            // Orientation 8 turns the other way, so red lands at the bottom left.
            File.WriteAllBytes(uri.Path!, WithOrientation(jpeg, 8));
            var fromUri = Utils.RotateImageFromUri(context, uri)!;
            Assert.Equal((20, 40), (fromUri.Width, fromUri.Height));
            Assert.True(IsRed(fromUri.GetPixel(1, 38)));
        }

        [Fact]
        public void ConvertsYuvPlanesToArgb()
        {
            // A 4x2 frame, its Y rows padded to 6 bytes, U and V with a pixel stride of 2: the left
            // half black over white, the right half red.
            byte[] Y() => new byte[] { 16, 16, 81, 81, 0, 0, 235, 235, 81, 81, 0, 0 };
            byte[] U() => new byte[] { 128, 0, 90, 0 };
            byte[] V() => new byte[] { 128, 0, 240, 0 };
            int black = unchecked((int) 0xFF000000), white = unchecked((int) 0xFFFFFFFF);
            var output = new int[8];
            Utils.ConvertYUV420ToARGB8888(Y(), U(), V(), output, 4, 2, 6, 4, 2, false);
            Assert.Equal(new[] { black, black, Red, Red, white, white, Red, Red }, output);

            var half = new int[2];
            // With the last flag set, each 2x2 block yields one pixel: black for the left block,
            // red for the right.
            ImageUtils.ConvertYUV420ToARGB8888(Y(), U(), V(), half, 4, 2, 6, 4, 2, true);
            Assert.Equal(new[] { black, Red }, half);
        }

        static float[] Map(Matrix matrix, params float[] points)
        {
            // MapPoints rewrites the array in place, so Map returns the mapped coordinates.
            matrix.MapPoints(points);
            return points;
        }

        [Fact]
        public void TransformationMatrices()
        {
            var rotation = Utils.GetTransformationMatrix(640, 480, 480, 640, 90, true);
            // Rotating 640x480 by 90 into 480x640 maps (0,0) to (480,0) and (640,480) to (0,640);
            // rounding removes float error.
            Assert.Equal(new[] { 480f, 0f, 0f, 640f }, Map(rotation, 0, 0, 640, 480).Select(p => MathF.Round(p)));
            // Keeping the aspect uses the larger scale, 4 for 50 to 200, so (100,50) goes to
            // (400,200); without it x scales by 2 and y by 4, giving (200,200); equal sizes give
            // the identity.
            Assert.Equal(new[] { 400f, 200f }, Map(ImageUtils.GetTransformationMatrix(100, 50, 200, 200, 0, true), 100, 50));
            Assert.Equal(new[] { 200f, 200f }, Map(Utils.GetTransformationMatrix(100, 50, 200, 200, 0, false), 100, 50));
            Assert.Equal(new[] { 100f, 50f }, Map(Utils.GetTransformationMatrix(100, 50, 100, 50, 0, false), 100, 50));
        }
    }
}
