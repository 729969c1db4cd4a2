// Stand-in for android.content's Context and Resources: the app's context, its resources and
// display metrics.
using System;
using Android.Runtime;
using Android.Util;

namespace Android.Content
{
    [Register("android/content/Context", DoNotGenerateAcw = true)]
    public class Context : Java.Lang.Object
    {
        Res.Resources? resources;

        public Context() { }
        protected Context(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public virtual Res.Resources Resources => resources ??= new Res.Resources();
    }
}

namespace Android.Content.Res
{
    [Register("android/content/res/Resources", DoNotGenerateAcw = true)]
    public class Resources : Java.Lang.Object
    {
        public DisplayMetrics DisplayMetrics { get; } = new DisplayMetrics();
    }
}

namespace Android.Util
{
    [Register("android/util/DisplayMetrics", DoNotGenerateAcw = true)]
    public class DisplayMetrics : Java.Lang.Object
    {
        /// <summary>Pixels per dp; the stand-in device is an xhdpi screen.</summary>
        public float Density { get; set; } = 2f;
    }
}
