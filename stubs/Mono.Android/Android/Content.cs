// Stand-in for android.content's Context and Resources: the app's context, its resources and
// display metrics.
using System;
using System.IO;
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
        public virtual ContentResolver ContentResolver { get; } = new ContentResolver();
        public virtual Java.IO.File FilesDir => Folder("files");
        public virtual Java.IO.File CacheDir => Folder("cache");
        public virtual Java.IO.File? GetExternalFilesDir(string? type) => Folder(Path.Combine("external", type ?? ""));

        static Java.IO.File Folder(string name)
        {
            var folder = new Java.IO.File(Path.Combine(Android.StandIn.Device.DataDirectory, name));
            folder.Mkdirs();
            return folder;
        }
    }

    /// <summary>Opens what a Uri names: a file, or the file that a content provider serves for it.</summary>
    [Register("android/content/ContentResolver", DoNotGenerateAcw = true)]
    public class ContentResolver : Java.Lang.Object
    {
        public Stream? OpenInputStream(Net.Uri uri) => File.OpenRead(PathOf(uri));

        internal static string PathOf(Net.Uri uri)
        {
            if (uri.Scheme == null || uri.Scheme == "file")
                return uri.Path!;
            return Android.StandIn.Device.ContentFiles.TryGetValue(uri.ToString(), out var path) ? path : throw new Java.IO.FileNotFoundException("No content provider: " + uri);
        }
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
