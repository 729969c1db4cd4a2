// Stand-in for android.content: the context (the app's folders, package, services, permissions and
// activity starts), intents, clip data, the content resolver with its providers, and the package
// manager. Starts, permissions and providers answer through the device seam (StandIn/Device.cs).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Util;

namespace Android.Content
{
    [Flags]
    public enum ActivityFlags { NewTask = 0x10000000, ClearTop = 0x4000000, GrantReadUriPermission = 0x1 }

    [Register("android/content/Context", DoNotGenerateAcw = true)]
    public class Context : Java.Lang.Object
    {
        public const string NotificationService = "notification";
        Res.Resources? resources;

        public Context() { }
        protected Context(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public virtual Res.Resources Resources => resources ??= new Res.Resources();
        public virtual ContentResolver ContentResolver { get; } = new ContentResolver();
        public virtual Java.IO.File FilesDir => Folder("files");
        public virtual Java.IO.File CacheDir => Folder("cache");
        public virtual Java.IO.File? GetExternalFilesDir(string? type) => Folder(Path.Combine("external", type ?? ""));
        public virtual Context ApplicationContext => Application.Context;
        public virtual string PackageName => Android.StandIn.Device.PackageName;
        public virtual PackageManager PackageManager { get; } = new PackageManager();

        static Java.IO.File Folder(string name)
        {
            var folder = new Java.IO.File(Path.Combine(Android.StandIn.Device.DataDirectory, name));
            folder.Mkdirs();
            return folder;
        }

        public virtual void StartActivity(Intent intent) => Android.StandIn.Device.Start(intent, null, 0);

        /// <summary>
        /// Only the notification service is served and every other name gives null, whereas Android
        /// returns the matching system service.
        /// </summary>
        public virtual Java.Lang.Object? GetSystemService(string name) => name == NotificationService ? Android.StandIn.Device.Notifications : null;

        /// <summary>
        /// Grants every permission not listed as denied on the device, with no manifest check;
        /// Android reports dangerous permissions as denied until the user grants them.
        /// </summary>
        public Permission CheckSelfPermission(string permission) =>
            Android.StandIn.Device.DeniedPermissions.Contains(permission) ? Permission.Denied : Permission.Granted;
    }

    [Register("android/content/Intent", DoNotGenerateAcw = true)]
    public class Intent : Java.Lang.Object
    {
        public const string ActionMain = "android.intent.action.MAIN";
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionPick = "android.intent.action.PICK";
        public const string ActionOpenDocument = "android.intent.action.OPEN_DOCUMENT";
        public const string CategoryLauncher = "android.intent.category.LAUNCHER";
        public const string CategoryOpenable = "android.intent.category.OPENABLE";
        public const string ExtraAllowMultiple = "android.intent.extra.ALLOW_MULTIPLE";

        public Intent() { }
        public Intent(string? action) { Action = action; }
        public Intent(string? action, Net.Uri? uri) : this(action) { Data = uri; }
        public Intent(Context packageContext, System.Type type) { Component = type; }

        /// <summary>The app activity that the intent names; null for a system app's action.</summary>
        public System.Type? Component { get; }
        public string? Action { get; private set; }
        public string? Type { get; private set; }
        public Net.Uri? Data { get; set; }
        public ClipData? ClipData { get; set; }
        public ActivityFlags Flags { get; private set; }
        public List<string> Categories { get; } = new List<string>();
        /// <summary>
        /// Hands out the intent's own bundle, so changes to it show in the intent; Android's
        /// getExtras returns a copy.
        /// </summary>
        public Bundle? Extras { get; private set; }

        Bundle Bundle => Extras ??= new Bundle();
        public Intent PutExtra(string name, int value) { Bundle.PutInt(name, value); return this; }
        public Intent PutExtra(string name, bool value) { Bundle.PutBoolean(name, value); return this; }
        public Intent PutExtra(string name, string? value) { Bundle.PutString(name, value); return this; }
        public Intent PutExtra(string name, string[]? value) { Bundle.PutStringArray(name, value); return this; }
        public Intent PutExtra(string name, IParcelable? value) { Bundle.PutParcelable(name, value); return this; }
        public bool HasExtra(string name) => Extras?.ContainsKey(name) ?? false;
        public string? GetStringExtra(string name) => Extras?.GetString(name);
        public Java.Lang.Object? GetParcelableExtra(string name) => Extras?.GetParcelable(name) as Java.Lang.Object;
        public Java.Lang.Object? GetParcelableExtra(string name, Java.Lang.Class clazz) => GetParcelableExtra(name) is Java.Lang.Object value && clazz.Type.IsInstanceOfType(value) ? value : null;

        public Intent SetType(string? type) { Type = type; return this; }
        public Intent SetAction(string? action) { Action = action; return this; }
        public Intent AddCategory(string category) { Categories.Add(category); return this; }
        public Intent SetFlags(ActivityFlags flags) { Flags = flags; return this; }
        public Intent AddFlags(ActivityFlags flags) { Flags |= flags; return this; }
    }

    [Register("android/content/ClipData", DoNotGenerateAcw = true)]
    public class ClipData : Java.Lang.Object
    {
        readonly List<Item> items = new List<Item>();

        public ClipData(Item item) { items.Add(item); }

        public int ItemCount => items.Count;
        public Item GetItemAt(int index) => items[index];
        public void AddItem(Item item) => items.Add(item);

        [Register("android/content/ClipData$Item", DoNotGenerateAcw = true)]
        public class Item : Java.Lang.Object
        {
            public Item(Net.Uri uri) { Uri = uri; }
            public Net.Uri Uri { get; }
        }
    }

    /// <summary>Opens what a Uri names: a file, a file that a content provider serves, or a provider's rows.</summary>
    [Register("android/content/ContentResolver", DoNotGenerateAcw = true)]
    public class ContentResolver : Java.Lang.Object
    {
        public Stream? OpenInputStream(Net.Uri uri) => File.OpenRead(PathOf(uri));

        /// <summary>
        /// The mode is ignored and the file is opened through its path; Android honours modes such
        /// as "r" and "w".
        /// </summary>
        public ParcelFileDescriptor? OpenFileDescriptor(Net.Uri uri, string mode) => new ParcelFileDescriptor(new Java.IO.FileDescriptor(PathOf(uri)));

        public Database.ICursor? Query(Net.Uri uri, string[]? projection, string? selection, string[]? selectionArgs, string? sortOrder) =>
            Android.StandIn.Device.Query(uri, projection ?? Array.Empty<string>());

        internal static string PathOf(Net.Uri uri)
        {
            if (uri.Scheme == null || uri.Scheme == "file")
                return uri.Path!;
            return Android.StandIn.Device.ContentFiles.TryGetValue(uri.ToString(), out var path) ? path : throw new Java.IO.FileNotFoundException("No content provider: " + uri);
        }
    }
}

namespace Android.Content.PM
{
    [Flags]
    public enum ConfigChanges { Orientation = 0x80, ScreenSize = 0x400 }

    public enum LaunchMode { Multiple = 0, SingleTop = 1, SingleTask = 2, SingleInstance = 3 }

    public enum Permission { Denied = -1, Granted = 0 }

    [Register("android/content/pm/PackageManager", DoNotGenerateAcw = true)]
    public class PackageManager : Java.Lang.Object
    {
        public const string FeatureCamera = "android.hardware.camera";

        /// <summary>
        /// Reports only the camera feature, and only when the device has a camera; Android answers
        /// for every feature the device has.
        /// </summary>
        public bool HasSystemFeature(string name) => name == FeatureCamera && Android.StandIn.Device.HasCamera;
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

    [Register("android/util/Size", DoNotGenerateAcw = true)]
    public sealed class Size : Java.Lang.Object
    {
        public Size(int width, int height)
        {
            Width = width;
            Height = height;
        }

        public int Width { get; }
        public int Height { get; }
    }
}
