// Stand-in for the Java enum io.caltatec.croppingview.cropwindow.handle.Handle of the crop-view
// library: the nine handles of the crop window and how dragging one moves the window's edges,
// kept inside the image rectangle and snapped to its edges within the snap radius.
using System;
using Android.Graphics;
using io.caltatec.croppingview.util;

namespace io.caltatec.croppingview.cropwindow.handle
{
    public sealed class Handle
    {
        public static readonly Handle TOP_LEFT = new Handle("TOP_LEFT", left: true, top: true);
        public static readonly Handle TOP_RIGHT = new Handle("TOP_RIGHT", right: true, top: true);
        public static readonly Handle BOTTOM_LEFT = new Handle("BOTTOM_LEFT", left: true, bottom: true);
        public static readonly Handle BOTTOM_RIGHT = new Handle("BOTTOM_RIGHT", right: true, bottom: true);
        public static readonly Handle LEFT = new Handle("LEFT", left: true);
        public static readonly Handle TOP = new Handle("TOP", top: true);
        public static readonly Handle RIGHT = new Handle("RIGHT", right: true);
        public static readonly Handle BOTTOM = new Handle("BOTTOM", bottom: true);
        public static readonly Handle CENTER = new Handle("CENTER");

        static readonly Handle[] All = { TOP_LEFT, TOP_RIGHT, BOTTOM_LEFT, BOTTOM_RIGHT, LEFT, TOP, RIGHT, BOTTOM, CENTER };

        readonly string name;

        Handle(string name, bool left = false, bool top = false, bool right = false, bool bottom = false)
        {
            this.name = name;
            MovesLeft = left;
            MovesTop = top;
            MovesRight = right;
            MovesBottom = bottom;
        }

        internal bool MovesLeft { get; }
        internal bool MovesTop { get; }
        internal bool MovesRight { get; }
        internal bool MovesBottom { get; }

        public static Handle[] values() => (Handle[]) All.Clone();

        public static Handle valueOf(string name)
        {
            if (name == null)
                throw new Java.Lang.NullPointerException("Name is null");
            return Array.Find(All, h => h.name == name) ?? throw new Java.Lang.IllegalArgumentException("No enum constant io.caltatec.croppingview.cropwindow.handle.Handle." + name);
        }

        public override string ToString() => name;

        public void updateCropWindow(float x, float y, RectF rectF, RectF viewRectF, float snapRadius)
        {
            if (this == CENTER) {
                MoveCenter(x, y, rectF, viewRectF, snapRadius);
                return;
            }
            MoveX(x, rectF, viewRectF, snapRadius);
            MoveY(y, rectF, viewRectF, snapRadius);
        }

        public void updateCropWindow(float x, float y, float targetAspectRatio, RectF rectF, RectF viewRectF, float snapRadius)
        {
            RectF r = rectF, v = viewRectF;
            float ratio = targetAspectRatio;
            if (this == CENTER) {
                MoveCenter(x, y, r, v, snapRadius);
            } else if ((MovesLeft || MovesRight) && (MovesTop || MovesBottom)) {
                // A corner: the x edge follows the touch, the y edge follows the ratio, within the image.
                MoveX(x, r, v, snapRadius);
                if (MovesTop) {
                    r.Top = AspectRatioUtil.calculateTop(r.Left, r.Right, r.Bottom, ratio);
                    if (r.Top < v.Top) {
                        r.Top = v.Top;
                        FitX(r, ratio);
                    }
                } else {
                    r.Bottom = AspectRatioUtil.calculateBottom(r.Left, r.Top, r.Right, ratio);
                    if (r.Bottom > v.Bottom) {
                        r.Bottom = v.Bottom;
                        FitX(r, ratio);
                    }
                }
            } else if (MovesLeft || MovesRight) {
                // A side edge: the other dimension grows or shrinks about its centre, within the image.
                MoveX(x, r, v, snapRadius);
                float cy = r.CenterY(), half = Math.Min(AspectRatioUtil.calculateHeight(r.Width(), ratio) / 2, Math.Min(cy - v.Top, v.Bottom - cy));
                r.Top = cy - half;
                r.Bottom = cy + half;
                FitX(r, ratio);
            } else {
                MoveY(y, r, v, snapRadius);
                float cx = r.CenterX(), half = Math.Min(AspectRatioUtil.calculateWidth(r.Height(), ratio) / 2, Math.Min(cx - v.Left, v.Right - cx));
                r.Left = cx - half;
                r.Right = cx + half;
                float height = AspectRatioUtil.calculateHeight(r.Width(), ratio);
                if (MovesTop) r.Top = r.Bottom - height; else r.Bottom = r.Top + height;
            }
        }

        /// <summary>Moves the handle's left or right edge to x, inside the image and snapped to its edge, not past the other edge.</summary>
        void MoveX(float x, RectF r, RectF v, float snapRadius)
        {
            if (MovesLeft) r.Left = Math.Min(SnapLow(x, v.Left, snapRadius), r.Right);
            if (MovesRight) r.Right = Math.Max(SnapHigh(x, v.Right, snapRadius), r.Left);
        }

        void MoveY(float y, RectF r, RectF v, float snapRadius)
        {
            if (MovesTop) r.Top = Math.Min(SnapLow(y, v.Top, snapRadius), r.Bottom);
            if (MovesBottom) r.Bottom = Math.Max(SnapHigh(y, v.Bottom, snapRadius), r.Top);
        }

        /// <summary>Sets the handle's left or right edge where the ratio puts it for the window's height.</summary>
        void FitX(RectF r, float ratio)
        {
            if (MovesLeft) r.Left = AspectRatioUtil.calculateLeft(r.Top, r.Right, r.Bottom, ratio);
            else r.Right = AspectRatioUtil.calculateRight(r.Left, r.Top, r.Bottom, ratio);
        }

        /// <summary>A low edge (left or top) at the touch, or at the image's edge when past it or within the snap radius.</summary>
        static float SnapLow(float coordinate, float imageEdge, float snapRadius) => coordinate - imageEdge < snapRadius ? imageEdge : coordinate;

        static float SnapHigh(float coordinate, float imageEdge, float snapRadius) => imageEdge - coordinate < snapRadius ? imageEdge : coordinate;

        /// <summary>Moves the window so that its centre is at the touch, inside the image and snapped to its edges.</summary>
        static void MoveCenter(float x, float y, RectF r, RectF v, float snapRadius)
        {
            r.Offset(x - r.CenterX(), y - r.CenterY());
            if (r.Left - v.Left < snapRadius) r.Offset(v.Left - r.Left, 0);
            else if (v.Right - r.Right < snapRadius) r.Offset(v.Right - r.Right, 0);
            if (r.Top - v.Top < snapRadius) r.Offset(0, v.Top - r.Top);
            else if (v.Bottom - r.Bottom < snapRadius) r.Offset(0, v.Bottom - r.Bottom);
        }
    }
}
