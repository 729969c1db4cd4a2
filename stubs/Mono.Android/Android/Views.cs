// Stand-in for android.view.View: a view of a context that performs clicks.
using System;
using Android.Content;
using Android.Runtime;

namespace Android.Views
{
    [Register("android/view/View", DoNotGenerateAcw = true)]
    public class View : Java.Lang.Object
    {
        public View(Context? context) { Context = context; }
        protected View(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Context? Context { get; }
        public event EventHandler? Click;
        public Android.Graphics.Color BackgroundColor { get; private set; }
        public void SetBackgroundColor(Android.Graphics.Color color) => BackgroundColor = color;

        /// <summary>What a tap does: the Java view behind a peer handles it, else its click listeners.</summary>
        public virtual bool PerformClick()
        {
            if (JavaVM.Resolve(Handle) is View view && view != this)
                return view.PerformClick();
            Click?.Invoke(this, EventArgs.Empty);
            return Click != null;
        }
    }

    [Register("android/view/Surface", DoNotGenerateAcw = true)]
    public class Surface : Java.Lang.Object
    {
        public Surface(Android.Graphics.SurfaceTexture surfaceTexture) { }
        public void Release() { }
    }
}
