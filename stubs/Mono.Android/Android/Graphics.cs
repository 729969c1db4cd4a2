// Stand-in for android.graphics: rectangles, points, colours, paints, and a canvas that draws into
// a bitmap whose pixels SkiaSharp holds.
using System;
using Android.Runtime;
using SkiaSharp;

namespace Android.Graphics
{
    public struct Color
    {
        readonly int argb;
        public Color(int argb) { this.argb = argb; }
        public Color(int r, int g, int b, int a) { argb = (a << 24) | (r << 16) | (g << 8) | b; }

        public byte A => (byte) (argb >>> 24);
        public byte R => (byte) (argb >> 16);
        public byte G => (byte) (argb >> 8);
        public byte B => (byte) argb;
        public int ToArgb() => argb;

        public static Color Transparent => new Color(0);
        public static Color White => new Color(unchecked((int) 0xFFFFFFFF));
        public static Color Black => new Color(unchecked((int) 0xFF000000));
        public static implicit operator int(Color color) => color.argb;
    }

    [Register("android/graphics/RectF", DoNotGenerateAcw = true)]
    public class RectF : Java.Lang.Object
    {
        public RectF() { }
        public RectF(float left, float top, float right, float bottom) { Set(left, top, right, bottom); }

        public float Left { get; set; }
        public float Top { get; set; }
        public float Right { get; set; }
        public float Bottom { get; set; }

        public float Width() => Right - Left;
        public float Height() => Bottom - Top;
        public float CenterX() => (Left + Right) / 2;
        public float CenterY() => (Top + Bottom) / 2;

        public void Set(float left, float top, float right, float bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public void Offset(float dx, float dy) => Set(Left + dx, Top + dy, Right + dx, Bottom + dy);
        public override string ToString() => $"RectF({Left}, {Top}, {Right}, {Bottom})";
    }

    [Register("android/graphics/PointF", DoNotGenerateAcw = true)]
    public class PointF : Java.Lang.Object
    {
        public PointF() { }
        public PointF(float x, float y) { Set(x, y); }

        public float X { get; set; }
        public float Y { get; set; }

        public void Set(float x, float y)
        {
            X = x;
            Y = y;
        }
    }

    [Register("android/graphics/Paint", DoNotGenerateAcw = true)]
    public class Paint : Java.Lang.Object
    {
        Style style = Style.Fill;

        public Paint() { }

        public Color Color { get; set; } = Color.Black;
        public float StrokeWidth { get; set; }
        public bool AntiAlias { get; set; }

        public Style GetStyle() => style;
        public void SetStyle(Style value) => style = value;

        internal SKPaint ToSkia() => new SKPaint {
            Color = new SKColor((uint) Color.ToArgb()),
            StrokeWidth = StrokeWidth,
            IsAntialias = AntiAlias,
            Style = style == Style.Stroke ? SKPaintStyle.Stroke : style == Style.Fill ? SKPaintStyle.Fill : SKPaintStyle.StrokeAndFill,
        };

        [Register("android/graphics/Paint$Style", DoNotGenerateAcw = true)]
        public sealed class Style : Java.Lang.Enum
        {
            readonly string name;
            Style(string name) { this.name = name; }

            public static readonly Style Fill = new Style("FILL");
            public static readonly Style Stroke = new Style("STROKE");
            public static readonly Style FillAndStroke = new Style("FILL_AND_STROKE");

            public override string ToString() => name;
        }
    }

    [Register("android/graphics/Bitmap", DoNotGenerateAcw = true)]
    public sealed class Bitmap : Java.Lang.Object
    {
        internal Bitmap(SKBitmap native) { Native = native; }

        internal SKBitmap Native { get; }
        public int Width => Native.Width;
        public int Height => Native.Height;

        public static Bitmap CreateBitmap(int width, int height, Config config) =>
            new Bitmap(new SKBitmap(new SKImageInfo(width, height, SKColorType.Bgra8888, SKAlphaType.Unpremul)));

        /// <summary>The part of the source that the matrix maps, in a bitmap the size of the mapped bounds.</summary>
        public static Bitmap CreateBitmap(Bitmap source, int x, int y, int width, int height, Matrix? m, bool filter)
        {
            // The region is not checked against the source here, while Android's createBitmap
            // throws IllegalArgumentException when x + width or y + height runs past the source
            // bitmap.
            var matrix = m?.Native ?? SKMatrix.Identity;
            var bounds = matrix.MapRect(SKRect.Create(width, height));
            var result = CreateBitmap((int) Math.Round(bounds.Width), (int) Math.Round(bounds.Height), Config.Argb8888);
            using var canvas = new SKCanvas(result.Native);
            canvas.SetMatrix(SKMatrix.CreateTranslation(-bounds.Left, -bounds.Top).PreConcat(matrix));
            using var image = SKImage.FromBitmap(source.Native);
            canvas.DrawImage(image, SKRect.Create(x, y, width, height), SKRect.Create(width, height), new SKSamplingOptions(filter ? SKFilterMode.Linear : SKFilterMode.Nearest));
            return result;
        }

        public static Bitmap CreateScaledBitmap(Bitmap src, int dstWidth, int dstHeight, bool filter) =>
            new Bitmap(src.Native.Resize(new SKImageInfo(dstWidth, dstHeight, SKColorType.Bgra8888, SKAlphaType.Unpremul), new SKSamplingOptions(filter ? SKFilterMode.Linear : SKFilterMode.Nearest)));

        public int GetPixel(int x, int y) => (int) (uint) Native.GetPixel(x, y);
        public void SetPixel(int x, int y, int color) => Native.SetPixel(x, y, new SKColor((uint) color));

        public bool Compress(CompressFormat format, int quality, System.IO.Stream stream)
        {
            using var image = SKImage.FromBitmap(Native);
            using var data = image.Encode(format.Format, quality);
            data.SaveTo(stream);
            // The result is fixed at true in this stub, whereas Android's compress returns false
            // when the bitmap cannot be encoded.
            return true;
        }

        public System.Threading.Tasks.Task<bool> CompressAsync(CompressFormat format, int quality, System.IO.Stream stream) =>
            System.Threading.Tasks.Task.Run(() => Compress(format, quality, stream));

        [Register("android/graphics/Bitmap$Config", DoNotGenerateAcw = true)]
        public sealed class Config : Java.Lang.Enum
        {
            Config() { }
            public static readonly Config Argb8888 = new Config();
        }

        [Register("android/graphics/Bitmap$CompressFormat", DoNotGenerateAcw = true)]
        public sealed class CompressFormat : Java.Lang.Enum
        {
            CompressFormat(SKEncodedImageFormat format) { Format = format; }
            internal SKEncodedImageFormat Format { get; }
            public static readonly CompressFormat Jpeg = new CompressFormat(SKEncodedImageFormat.Jpeg);
            public static readonly CompressFormat Png = new CompressFormat(SKEncodedImageFormat.Png);
        }
    }

    [Register("android/graphics/BitmapFactory", DoNotGenerateAcw = true)]
    public static class BitmapFactory
    {
        /// <summary>Null, as on Android, for data that is no image: then there is no codec for it.</summary>
        static Bitmap? Decode(SKCodec? codec)
        {
            using (codec)
                return codec != null && SKBitmap.Decode(codec) is { } native ? new Bitmap(native) : null;
        }

        public static Bitmap? DecodeByteArray(byte[] data, int offset, int length) => Decode(SKCodec.Create(SKData.CreateCopy(new ReadOnlySpan<byte>(data, offset, length))));
        public static Bitmap? DecodeFile(string pathName) => System.IO.File.Exists(pathName) ? Decode(SKCodec.Create(pathName)) : null;
        public static Bitmap? DecodeStream(System.IO.Stream stream) => Decode(SKCodec.Create(stream));
    }

    /// <summary>A 3x3 transform of points, in Android's layout of its nine values.</summary>
    [Register("android/graphics/Matrix", DoNotGenerateAcw = true)]
    public class Matrix : Java.Lang.Object
    {
        internal SKMatrix Native { get; private set; } = SKMatrix.Identity;

        bool Post(SKMatrix m)
        {
            Native = Native.PostConcat(m);
            return true;
        }

        public bool PostTranslate(float dx, float dy) => Post(SKMatrix.CreateTranslation(dx, dy));
        public bool PostScale(float sx, float sy) => Post(SKMatrix.CreateScale(sx, sy));
        public bool PostRotate(float degrees) => Post(SKMatrix.CreateRotationDegrees(degrees));

        public void MapPoints(float[] pts)
        {
            for (int i = 0; i + 1 < pts.Length; i += 2) {
                var p = Native.MapPoint(pts[i], pts[i + 1]);
                pts[i] = p.X;
                pts[i + 1] = p.Y;
            }
        }
    }

    [Register("android/graphics/Canvas", DoNotGenerateAcw = true)]
    public class Canvas : Java.Lang.Object
    {
        readonly SKCanvas canvas;

        public Canvas(Bitmap bitmap) { canvas = new SKCanvas(bitmap.Native); }

        void Draw(Paint paint, Action<SKPaint> draw)
        {
            using var native = paint.ToSkia();
            draw(native);
            canvas.Flush();
        }

        public void DrawCircle(float cx, float cy, float radius, Paint paint) => Draw(paint, p => canvas.DrawCircle(cx, cy, radius, p));
    }

    /// <summary>A texture that a decoder renders frames into (a renderer of the device: frames only signal).</summary>
    [Register("android/graphics/SurfaceTexture", DoNotGenerateAcw = true)]
    public class SurfaceTexture : Java.Lang.Object
    {
        IOnFrameAvailableListener? listener;

        /// <summary>
        /// The texture name is ignored and no texture is bound, unlike Android, which attaches the
        /// SurfaceTexture to that OpenGL texture.
        /// </summary>
        public SurfaceTexture(int texName) { }
        /// <summary>
        /// The listener is only stored and later cleared: this stub never calls OnFrameAvailable,
        /// while Android calls it each time a new frame is ready.
        /// </summary>
        public void SetOnFrameAvailableListener(IOnFrameAvailableListener? l) => listener = l;
        /// <summary>
        /// An empty body: Android's updateTexImage latches the newest frame into the texture, which
        /// here has nothing to receive.
        /// </summary>
        public void UpdateTexImage() { }
        public void Release() => listener = null;

        [Register("android/graphics/SurfaceTexture$OnFrameAvailableListener", "", "Android.Graphics.SurfaceTexture/IOnFrameAvailableListenerInvoker")]
        public interface IOnFrameAvailableListener : IJavaObject
        {
            [Register("onFrameAvailable", "(Landroid/graphics/SurfaceTexture;)V", "")]
            void OnFrameAvailable(SurfaceTexture? surfaceTexture);
        }
    }
}
