/*
 * Renders every Xamarin.Forms WebView with a transparent background and pinch zoom without
 * on-screen zoom buttons. Files can be loaded, but pages loaded from file URLs get no access to
 * other files or origins. The settings are applied whenever the element changes and a native
 * control exists.
 */
using Android.Content;
using Android.Graphics;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using WebView = Xamarin.Forms.WebView;
using WebViewRenderer = Xamarin.Forms.Platform.Android.WebViewRenderer;

[assembly: ExportRenderer(typeof(WebView), typeof(ServiceApp.Droid.CustomRenderer.CustomWebViewRenderer))]

namespace ServiceApp.Droid.CustomRenderer
{
    public class CustomWebViewRenderer : WebViewRenderer
    {
        public CustomWebViewRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<WebView> e)
        {
            base.OnElementChanged(e);

            // Control is null until the native view exists.
            if (Control != null)
            {
                Control.SetBackgroundColor(Android.Graphics.Color.Transparent);
                Control.Settings.SetSupportZoom(true);
                Control.Settings.BuiltInZoomControls = true;
                Control.Settings.DisplayZoomControls = false;
                Control.Settings.AllowFileAccess = true;
                Control.Settings.AllowFileAccessFromFileURLs = false;
                Control.Settings.AllowUniversalAccessFromFileURLs = false;
                // Reloads the current content so it is loaded again under the new settings.
                Control.Reload();
            }
        }
    }
}
