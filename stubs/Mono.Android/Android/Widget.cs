// Stand-in for android.widget, android.webkit and android.graphics.drawables: toasts (which the device
// seam records), list views with their selector, web views with their settings, and drawables.
using Android.Content;
using Android.Runtime;

namespace Android.Widget
{
    public enum ToastLength { Short = 0, Long = 1 }

    [Register("android/widget/Toast", DoNotGenerateAcw = true)]
    public class Toast : Java.Lang.Object
    {
        Toast(string text, ToastLength duration)
        {
            Text = text;
            Duration = duration;
        }

        public string Text { get; }
        public ToastLength Duration { get; }

        public static Toast MakeText(Context? context, string text, ToastLength duration) => new Toast(text, duration);
        /// <summary>
        /// Show only adds the toast to the device seam's list, and MakeText ignores its context,
        /// where Android shows the toast on screen.
        /// </summary>
        public void Show() => Android.StandIn.Device.Toasts.Add(this);
    }
}

namespace Android.Widget
{
    [Register("android/widget/ListView", DoNotGenerateAcw = true)]
    public class ListView : Android.Views.View
    {
        public ListView(Context context) : base(context) { }
        public Android.Graphics.Drawables.Drawable? Selector { get; set; } = new Android.Graphics.Drawables.Drawable();
    }
}

namespace Android.Webkit
{
    [Register("android/webkit/WebView", DoNotGenerateAcw = true)]
    public class WebView : Android.Views.View
    {
        public WebView(Context context) : base(context) { }

        public WebSettings Settings { get; } = new WebSettings();
        public int ReloadCount { get; private set; }
        public void Reload() => ReloadCount++;
    }

    [Register("android/webkit/WebSettings", DoNotGenerateAcw = true)]
    public class WebSettings : Java.Lang.Object
    {
        public bool SupportZoom { get; private set; } = true;
        public void SetSupportZoom(bool support) => SupportZoom = support;
        public bool BuiltInZoomControls { get; set; }
        public bool DisplayZoomControls { get; set; } = true;
        public bool AllowFileAccess { get; set; }
        /// <summary>
        /// Both file-URL access settings start true here, whereas current Android versions start
        /// them false.
        /// </summary>
        public bool AllowFileAccessFromFileURLs { get; set; } = true;
        public bool AllowUniversalAccessFromFileURLs { get; set; } = true;
    }
}

namespace Android.Graphics.Drawables
{
    [Register("android/graphics/drawable/Drawable", DoNotGenerateAcw = true)]
    public class Drawable : Java.Lang.Object { }

    [Register("android/graphics/drawable/ColorDrawable", DoNotGenerateAcw = true)]
    public class ColorDrawable : Drawable
    {
        public ColorDrawable(Color color) { Color = color; }
        public Color Color { get; }
    }
}
