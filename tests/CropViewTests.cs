/*
 * Checks the cropping library's geometry helpers, handle lookup and handle drags, its paint
 * factories and the pin view, all through public static members and handle singletons. Each fact
 * builds its own rectangles, mostly inside a 400 by 300 image. Handles are compared by reference,
 * so a lookup must return the very instance held in the static field.
 */
using System;
using Android.Graphics;
using IO.Caltatec.Croppingview;
using IO.Caltatec.Croppingview.Cropwindow.Handle;
using IO.Caltatec.Croppingview.Util;
using Xunit;

namespace Tests
{
    public class CropViewTests
    {
        /// <summary>
        /// Compares all four edges in one assertion, so a failure shows the whole rectangle rather
        /// than only the first edge that differs.
        /// </summary>
        static void AssertRect(RectF rect, float left, float top, float right, float bottom)
        {
            Assert.Equal(new[] { left, top, right, bottom }, new[] { rect.Left, rect.Top, rect.Right, rect.Bottom });
        }

        [Fact]
        public void CropGeometry()
        {
            // A 200 by 100 rectangle gives 2 and a 50 by 100 one gives 0.5, so the ratio is width
            // over height.
            Assert.Equal(2f, AspectRatioUtil.CalculateAspectRatio(new RectF(10, 10, 210, 110)));
            Assert.Equal(0.5f, AspectRatioUtil.CalculateAspectRatio(0, 0, 50, 100));
            // The expected edges agree with width = height × ratio: a left of 50 leaves a width of
            // 200 against a right of 250 and a height of 100, and width 150 at ratio 2 pairs with
            // height 75.
            Assert.Equal(50f, AspectRatioUtil.CalculateLeft(0, 250, 100, 2));
            Assert.Equal(0f, AspectRatioUtil.CalculateTop(0, 200, 100, 2));
            Assert.Equal(200f, AspectRatioUtil.CalculateRight(0, 0, 100, 2));
            Assert.Equal(150f, AspectRatioUtil.CalculateBottom(0, 50, 200, 2));
            Assert.Equal(300f, AspectRatioUtil.CalculateWidth(150, 2));
            Assert.Equal(75f, AspectRatioUtil.CalculateHeight(150, 2));
            // From (1,1) to (4,5) the sides are 3 and 4, hence a distance of 5.
            Assert.Equal(5f, MathUtil.CalculateDistance(1, 1, 4, 5));

            // The window spans (100,100) to (300,200) with a touch radius of 10. Point (103,96) is
            // within 10 of the top-left corner, (200,195) is within 10 of the bottom edge, and
            // (200,150) lies inside away from every edge, which selects the centre handle.
            Assert.Same(HandleCls.TopLeft, HandleUtil.GetPressedHandle(103, 96, 100, 100, 300, 200, 10));
            Assert.Same(HandleCls.Bottom, HandleUtil.GetPressedHandle(200, 195, 100, 100, 300, 200, 10));
            Assert.Same(HandleCls.Center, HandleUtil.GetPressedHandle(200, 150, 100, 100, 300, 200, 10));
            // A touch outside the window and beyond the radius selects no handle and yields null.
            Assert.Null(HandleUtil.GetPressedHandle(50, 50, 100, 100, 300, 200, 10));
            var offset = new PointF();
            // The offset is the handle's point minus the touch: corner (300,200) minus (295,207)
            // gives (5,−7).
            HandleUtil.GetOffset(HandleCls.BottomRight, 295, 207, 100, 100, 300, 200, offset);
            Assert.Equal((5f, -7f), (offset.X, offset.Y));

            // Values lists nine handles, and ValueOf returns the same instance the static field
            // holds.
            var handles = HandleCls.Values()!;
            Assert.Equal(9, handles.Length);
            Assert.Same(HandleCls.Right, HandleCls.ValueOf("RIGHT"));
            Assert.Contains(HandleCls.Right, handles);

            var window = new RectF(100, 100, 300, 200);
            // Dragging the left edge to x 150 moves only the left side; the y of 20 has no effect.
            HandleCls.Left!.UpdateCropWindow(150, 20, window, new RectF(0, 0, 400, 300), 10);
            AssertRect(window, 150, 100, 300, 200);
        }

        [Fact]
        public void UpdateCropWindowKeepsTheWindowInsideTheImageAndSnapsToItsEdges()
        {
            var image = new RectF(0, 0, 400, 300);
            var window = new RectF(100, 100, 300, 200);
            // Left −30 is clamped to the image edge 0, and top 8, within the snap radius 10 of 0,
            // snaps to 0.
            HandleCls.TopLeft!.UpdateCropWindow(-30, 8, window, image, 10);
            AssertRect(window, 0, 0, 300, 200);
            // 385 is 15 from the right edge, beyond the radius, so it is kept as given.
            HandleCls.BottomRight!.UpdateCropWindow(385, 250, window, image, 10);
            AssertRect(window, 0, 0, 385, 250);

            window = new RectF(100, 100, 300, 200);
            // The centre handle moves the whole window; a move that would put its right side past
            // 400 stops there and keeps the 200 width, giving 200 to 400.
            HandleCls.Center!.UpdateCropWindow(395, 150, window, image, 10);
            AssertRect(window, 200, 100, 400, 200);

            window = new RectF(100, 100, 300, 200);
            // With ratio 2, right 395 snaps to 400, giving width 300 and so height 150: bottom 100
            // + 150 = 250.
            HandleCls.BottomRight!.UpdateCropWindow(395, 0, 2f, window, image, 10);
            AssertRect(window, 100, 100, 400, 250);
            window = new RectF(100, 40, 300, 140);
            // Top 0 gives height 140, so width 280 and left 300 − 280 = 20; the requested −50 is
            // not reached.
            HandleCls.TopLeft!.UpdateCropWindow(-50, 0, 2f, window, image, 10);
            AssertRect(window, 20, 0, 300, 140);

            window = new RectF(100, 100, 300, 200);
            // An edge handle under a fixed ratio grows the other axis about the window's vertical
            // centre 150: width 260 gives height 130, so 85 to 215.
            HandleCls.Right!.UpdateCropWindow(360, 150, 2f, window, image, 10);
            AssertRect(window, 100, 85, 360, 215);
        }

        [Fact]
        public void HandleNamesOutsideTheEnumAreRejected()
        {
            // Unknown names and null raise Java exceptions, not .NET ones.
            Assert.Throws<Java.Lang.IllegalArgumentException>(() => HandleCls.ValueOf("MIDDLE"));
            Assert.Throws<Java.Lang.NullPointerException>(() => HandleCls.ValueOf(null));
        }

        [Fact]
        public void Paints()
        {
            // Stroke widths are expected as 3, 5 and 1 times the display density; the overlay
            // paint only fills.
            var resources = new Android.Content.Context().Resources;
            float density = resources.DisplayMetrics.Density;
            var border = PaintUtil.NewBorderPaint(resources)!;
            var corner = PaintUtil.NewCornerPaint(resources)!;
            var guideline = PaintUtil.NewGuidelinePaint(resources)!;
            var area = PaintUtil.NewSurroundingAreaOverlayPaint(resources)!;
            Assert.Equal((unchecked((int) 0xAAFFFFFF), 3 * density, Paint.Style.Stroke), (border.Color.ToArgb(), border.StrokeWidth, border.GetStyle()));
            Assert.Equal((unchecked((int) 0xFFFFFFFF), 5 * density, Paint.Style.Stroke), (corner.Color.ToArgb(), corner.StrokeWidth, corner.GetStyle()));
            Assert.Equal((unchecked((int) 0xAAFFFFFF), 1 * density, Paint.Style.Stroke), (guideline.Color.ToArgb(), guideline.StrokeWidth, guideline.GetStyle()));
            Assert.Equal((unchecked((int) 0xB0000000), Paint.Style.Fill), (area.Color.ToArgb(), area.GetStyle()));
        }

        [Fact]
        public void PinViewReportsItsRegionWhenClickedAndDrawsThePin()
        {
            var first = new RectF(10, 20, 30, 40);
            var second = new RectF(50, 60, 70, 80);
            var pin = new PinView(new Android.Content.Context(), first);
            RectF? clicked = null;
            // The event argument P0 carries the region the pin currently holds.
            EventHandler<PinClickEventArgs> handler = (sender, e) => clicked = e.P0;
            pin.PinClick += handler;

            pin.PerformClick();
            Assert.Same(first, clicked);
            // SetRecognition replaces the reported region; the next click hands back the new
            // rectangle by reference.
            pin.SetRecognition(second);
            pin.PerformClick();
            Assert.Same(second, clicked);

            var bitmap = Bitmap.CreateBitmap(100, 100, Bitmap.Config.Argb8888);
            // On a blank 100 by 100 bitmap the pin is expected opaque white at (40,40), at least
            // partly opaque at (40,20), and absent at (95,95).
            pin.OnDraw(new Canvas(bitmap));
            Assert.Equal(unchecked((int) 0xFFFFFFFF), bitmap.GetPixel(40, 40));
            Assert.NotEqual(0, new Color(bitmap.GetPixel(40, 20)).A);
            Assert.Equal(0, bitmap.GetPixel(95, 95));

            // Removing a PinClick handler is expected to throw NotSupportedException, so a
            // subscriber cannot detach this way.
            Assert.Throws<NotSupportedException>(() => pin.PinClick -= handler);
        }
    }
}
