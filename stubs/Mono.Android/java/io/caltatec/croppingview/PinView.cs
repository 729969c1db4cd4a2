// Stand-in for io.caltatec.croppingview.PinView of the crop-view library (Java side): a pin of
// SIZE_VIEW_DP for a recognised region, which reports that region to its listeners when clicked.
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;

namespace io.caltatec.croppingview
{
    public class PinView : Android.Views.View
    {
        public const float SIZE_VIEW_DP = 40f;

        readonly List<OnPinClickListener> listeners = new List<OnPinClickListener>();
        RectF region;

        public PinView(Context context, RectF region) : base(context)
        {
            this.region = region;
            Click += (sender, e) => {
                foreach (var listener in listeners.ToArray())
                    listener.pinClick(this.region);
            };
        }

        public void addOnPinClickListener(OnPinClickListener onPinClickListener) => listeners.Add(onPinClickListener);

        public void setRecognition(RectF region) => this.region = region;

        /// <summary>A filled disc with a white ring and a white centre dot, filling the view's square.</summary>
        public void onDraw(Canvas canvas)
        {
            float density = Context!.Resources.DisplayMetrics.Density;
            float radius = SIZE_VIEW_DP * density / 2;
            var fill = new Paint { AntiAlias = true, Color = new Color(unchecked((int) 0xCC1E88E5)) };
            var ring = new Paint { AntiAlias = true, Color = Color.White, StrokeWidth = 2 * density };
            ring.SetStyle(Paint.Style.Stroke);
            canvas.DrawCircle(radius, radius, radius - ring.StrokeWidth / 2, fill);
            canvas.DrawCircle(radius, radius, radius - ring.StrokeWidth / 2, ring);
            canvas.DrawCircle(radius, radius, radius / 4, new Paint { AntiAlias = true, Color = Color.White });
        }
    }
}
