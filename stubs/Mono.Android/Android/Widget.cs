// Stand-in for android.widget: toasts, which the device seam records.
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
        public void Show() => Android.StandIn.Device.Toasts.Add(this);
    }
}
