// Stand-in for io.caltatec.camera.ImageUtils of the camera library (Java side), with its Kotlin
// companion and the static forms it exposes: camera frames to ARGB, transform matrices, and the
// rotating, resizing and JPEG encoding of photos. The native library behind stringFromJNI is a plain stand-in.
using System;
using System.IO;
using Android.Content;
using Android.Graphics;
using Android.Media;

namespace io.caltatec.camera
{
    public class ImageUtils
    {
        public static readonly CompanionClass Companion = new CompanionClass();

        public static void convertYUV420ToARGB8888(byte[] y, byte[] u, byte[] v, int[] output, int width, int height, int yRowStride, int uvRowStride, int uvPixelStride, bool halfSize) =>
            Companion.convertYUV420ToARGB8888(y, u, v, output, width, height, yRowStride, uvRowStride, uvPixelStride, halfSize);

        public static Matrix getTransformationMatrix(int srcWidth, int srcHeight, int dstWidth, int dstHeight, int applyRotation, bool maintainAspectRatio) =>
            Companion.getTransformationMatrix(srcWidth, srcHeight, dstWidth, dstHeight, applyRotation, maintainAspectRatio);

        public static string stringFromJNI() => Companion.stringFromJNI();

        [Android.Runtime.Register("io/caltatec/camera/ImageUtils$Companion")]
        public sealed class CompanionClass
        {
            const int JpegQuality = 90;

            public byte[] compressAndTransformToBytes(Bitmap scaledDownImage)
            {
                using var stream = new MemoryStream();
                scaledDownImage.Compress(Bitmap.CompressFormat.Jpeg, JpegQuality, stream);
                return stream.ToArray();
            }

            /// <summary>
            /// YUV 4:2:0 planes (Y full size, U and V at half width and height, each with its row and
            /// pixel strides) to ARGB pixels, BT.601 with video range; half size takes every other pixel.
            /// </summary>
            public void convertYUV420ToARGB8888(byte[] y, byte[] u, byte[] v, int[] output, int width, int height, int yRowStride, int uvRowStride, int uvPixelStride, bool halfSize)
            {
                int step = halfSize ? 2 : 1, o = 0;
                for (int row = 0; row < height; row += step) {
                    for (int col = 0; col < width; col += step) {
                        int uv = uvRowStride * (row >> 1) + uvPixelStride * (col >> 1);
                        output[o++] = YuvToArgb(y[yRowStride * row + col], u[uv], v[uv]);
                    }
                }
            }

            static int YuvToArgb(int y, int u, int v)
            {
                int c = 298 * Math.Max(0, y - 16), d = u - 128, e = v - 128;
                int r = Clamp((c + 409 * e + 128) >> 8), g = Clamp((c - 100 * d - 208 * e + 128) >> 8), b = Clamp((c + 516 * d + 128) >> 8);
                return unchecked((int) 0xFF000000) | (r << 16) | (g << 8) | b;
            }

            static int Clamp(int value) => Math.Clamp(value, 0, 255);

            public Android.Net.Uri getPhotoFileUri(Context context, string fileName) => Android.Net.Uri.FromFile(new Java.IO.File(context.FilesDir, fileName));

            /// <summary>Rotates about the source's centre, then scales to the destination (by the larger factor when the aspect ratio is kept).</summary>
            public Matrix getTransformationMatrix(int srcWidth, int srcHeight, int dstWidth, int dstHeight, int applyRotation, bool maintainAspectRatio)
            {
                var matrix = new Matrix();
                if (applyRotation != 0) {
                    matrix.PostTranslate(-srcWidth / 2f, -srcHeight / 2f);
                    matrix.PostRotate(applyRotation);
                }
                bool transpose = (Math.Abs(applyRotation) + 90) % 180 == 0;
                int inWidth = transpose ? srcHeight : srcWidth, inHeight = transpose ? srcWidth : srcHeight;
                if (inWidth != dstWidth || inHeight != dstHeight) {
                    float scaleX = dstWidth / (float) inWidth, scaleY = dstHeight / (float) inHeight;
                    if (maintainAspectRatio)
                        scaleX = scaleY = Math.Max(scaleX, scaleY);
                    matrix.PostScale(scaleX, scaleY);
                }
                if (applyRotation != 0)
                    matrix.PostTranslate(dstWidth / 2f, dstHeight / 2f);
                return matrix;
            }

            /// <summary>Scales the bitmap down to fit in width x height, keeping its aspect ratio; a smaller one stays as it is.</summary>
            public Bitmap resize(Context context, Bitmap bitmap, int width, int height)
            {
                float scale = Math.Min((float) width / bitmap.Width, (float) height / bitmap.Height);
                return scale >= 1 ? bitmap : Bitmap.CreateScaledBitmap(bitmap, Math.Max(1, (int) Math.Round(bitmap.Width * scale)), Math.Max(1, (int) Math.Round(bitmap.Height * scale)), true);
            }

            public byte[] resize(Context context, byte[] data, int width, int height) =>
                compressAndTransformToBytes(resize(context, Decode(data), width, height));

            public Bitmap rotateBitmap(Bitmap bitmap, float rotation)
            {
                var matrix = new Matrix();
                matrix.PostRotate(rotation);
                return Bitmap.CreateBitmap(bitmap, 0, 0, bitmap.Width, bitmap.Height, matrix, true);
            }

            /// <summary>Turns a bitmap upright from its EXIF orientation (1 to 8); other values leave it as it is.</summary>
            public Bitmap rotateBitmap(Bitmap bitmap, int orientation)
            {
                var matrix = new Matrix();
                switch (orientation) {
                    case 2: matrix.PostScale(-1, 1); break;
                    case 3: matrix.PostRotate(180); break;
                    case 4: matrix.PostScale(1, -1); break;
                    case 5: matrix.PostRotate(90); matrix.PostScale(-1, 1); break;
                    case 6: matrix.PostRotate(90); break;
                    case 7: matrix.PostRotate(-90); matrix.PostScale(-1, 1); break;
                    case 8: matrix.PostRotate(-90); break;
                    default: return bitmap;
                }
                return Bitmap.CreateBitmap(bitmap, 0, 0, bitmap.Width, bitmap.Height, matrix, true);
            }

            public byte[] rotateBitmap(byte[] image) => compressAndTransformToBytes(Upright(image));

            public Bitmap rotateImageFromUri(Context context, Android.Net.Uri imageUri)
            {
                using var stream = context.ContentResolver.OpenInputStream(imageUri)!;
                using var copy = new MemoryStream();
                stream.CopyTo(copy);
                return Upright(copy.ToArray());
            }

            /// <summary>The decoded image, turned upright from the EXIF orientation of its bytes.</summary>
            Bitmap Upright(byte[] data) =>
                rotateBitmap(Decode(data), new ExifInterface(new MemoryStream(data)).GetAttributeInt(ExifInterface.TagOrientation, 1));

            static Bitmap Decode(byte[] data) => BitmapFactory.DecodeByteArray(data, 0, data.Length) ?? throw new Java.Lang.IllegalArgumentException("Not an image");

            public string stringFromJNI() => "native library stand-in";
        }
    }
}
