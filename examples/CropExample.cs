// The crop-view binding (IO.Caltatec.Croppingview): crop geometry, paints and a pin view, on values set here.
using System;
using Android.Graphics;
using IO.Caltatec.Croppingview;
using IO.Caltatec.Croppingview.Cropwindow.Handle;
using IO.Caltatec.Croppingview.Util;

namespace Examples
{
    static class CropExample
    {
        public static void Run()
        {
            var context = new Android.Content.Context();
            // A 400 by 300 image with a 200 by 100 crop window inside it; the window is changed in
            // place below.
            var image = new RectF(0, 0, 400, 300);
            var window = new RectF(100, 100, 300, 200);
            Console.WriteLine($"aspect ratio of {window}: {AspectRatioUtil.CalculateAspectRatio(window)}");
            // Points picked so that the straight-line distance is the whole number 5.
            Console.WriteLine($"distance (0,0)-(3,4): {MathUtil.CalculateDistance(0, 0, 3, 4)}");
            // The touch at (102,98) sits 2 right of and 2 above the window's top-left corner
            // (100,100), both gaps under the 10 passed last.
            var handle = HandleUtil.GetPressedHandle(102, 98, window.Left, window.Top, window.Right, window.Bottom, 10);
            var offset = new PointF();
            HandleUtil.GetOffset(handle, 102, 98, window.Left, window.Top, window.Right, window.Bottom, offset);
            Console.WriteLine($"touch at (102,98) presses {handle}, offset ({offset.X}, {offset.Y})");
            // The ! assumes a handle was pressed; the drag rewrites window, so the next lines
            // print and start from the moved window.
            handle!.UpdateCropWindow(5, 50, window, image, 10);
            Console.WriteLine($"dragged to (5,50): {window}");
            // Starts from the window left by the previous drag, now with a ratio of 2 passed in.
            HandleCls.BottomRight!.UpdateCropWindow(390, 0, 2f, window, image, 10);
            Console.WriteLine($"bottom right dragged to (390,0) at ratio 2: {window}");
            Console.WriteLine($"handles: {string.Join<HandleCls>(", ", HandleCls.Values()!)}");

            foreach (var (name, paint) in new[] {
                ("border", PaintUtil.NewBorderPaint(context.Resources)), ("corner", PaintUtil.NewCornerPaint(context.Resources)),
                ("guideline", PaintUtil.NewGuidelinePaint(context.Resources)), ("surrounding area", PaintUtil.NewSurroundingAreaOverlayPaint(context.Resources)) })
                Console.WriteLine($"{name} paint: colour #{paint!.Color.ToArgb():X8}, width {paint.StrokeWidth}, style {paint.GetStyle()}");

            var pin = new PinView(context, new RectF(10, 20, 30, 40));
            pin.PinClick += (sender, e) => Console.WriteLine($"pin clicked: {e.P0}");
            // Clicked once before and once after SetRecognition, so the two printed lines show
            // what the new rect changes.
            pin.PerformClick();
            pin.SetRecognition(new RectF(50, 60, 70, 80));
            pin.PerformClick();
            var bitmap = Bitmap.CreateBitmap(100, 100, Bitmap.Config.Argb8888);
            pin.OnDraw(new Canvas(bitmap));
            Console.WriteLine($"pin drawn: centre pixel #{bitmap.GetPixel(40, 40):X8}, corner pixel #{bitmap.GetPixel(99, 99):X8}");
        }
    }
}
