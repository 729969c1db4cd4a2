// The device behind the Android stand-in: the installed app (its package and data folder), what the
// system apps return (camera, pickers, visual-search camera) by Intent action, which permissions are
// denied, whether there is a network, what the content providers serve, the codecs, notifications
// and toasts; and the activity manager, which creates the app's activities and drives their
// lifecycle on one main-thread queue.
// Examples, tests and checks set it with the input they made.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Runtime;

namespace Android.StandIn
{
    public static class Device
    {
        static readonly Queue<Action> MainThread = new Queue<Action>();
        static bool pumping;

        /// <summary>The app's data folder: files/, cache/ and external/ lie below it.</summary>
        public static string DataDirectory { get; set; } = Path.Combine(Path.GetTempPath(), "android-standin");

        /// <summary>The folder that holds the installed app's manifest and assets.</summary>
        public static string AppDirectory { get; set; } = AppContext.BaseDirectory;

        public static string PackageName => File.Exists(Path.Combine(AppDirectory, "AndroidManifest.xml"))
            ? XDocument.Load(Path.Combine(AppDirectory, "AndroidManifest.xml")).Root!.Attribute("package")!.Value : "app";

        public static Android.OS.BuildVersionCodes SdkInt { get; set; } = Android.OS.BuildVersionCodes.Tiramisu;
        public static bool HasCamera { get; set; } = true;
        public static bool PlayServicesAvailable { get; set; } = true;

        /// <summary>Whether the device reaches Google's servers; without, Firebase's token cannot be fetched.</summary>
        public static bool NetworkAvailable { get; set; } = true;

        /// <summary>What the system activity for an Intent action returns; an action without an entry is cancelled.</summary>
        public static Dictionary<string, Func<Intent, (Result Result, Intent? Data)>> SystemActivities { get; } = new Dictionary<string, Func<Intent, (Result, Intent?)>>();

        /// <summary>The intents started for system apps, in order.</summary>
        public static List<Intent> SystemIntents { get; } = new List<Intent>();

        /// <summary>Permissions that the user denies; every other one is granted.</summary>
        public static HashSet<string> DeniedPermissions { get; } = new HashSet<string>();

        /// <summary>The file behind each content:// Uri that a provider serves.</summary>
        public static Dictionary<string, string> ContentFiles { get; } = new Dictionary<string, string>();

        /// <summary>The rows that a provider serves for each content:// Uri, by column name.</summary>
        public static Dictionary<string, Dictionary<string, string>> ContentRows { get; } = new Dictionary<string, Dictionary<string, string>>();

        public static List<Android.Widget.Toast> Toasts { get; } = new List<Android.Widget.Toast>();
        public static NotificationManager Notifications { get; private set; } = new NotificationManager();

        /// <summary>The names of the device's media codecs.</summary>
        public static List<string> Codecs { get; } = new List<string> { "c2.android.avc.decoder", "c2.android.avc.encoder" };

        /// <summary>The formats that the device's encoders were configured with, in order.</summary>
        public static List<Android.Media.MediaFormat> EncoderFormats { get; } = new List<Android.Media.MediaFormat>();

        /// <summary>The app's activities that are running (created and not finished), oldest first.</summary>
        public static List<Activity> Activities { get; } = new List<Activity>();

        /// <summary>Android's part of starting the app: creates its [Application], then launches its main activity.</summary>
        public static Activity Launch(Assembly app, Action<Intent>? extras = null)
        {
            var applicationType = app.GetTypes().Single(t => t.IsDefined(typeof(ApplicationAttribute)));
            var application = (Application) Activator.CreateInstance(applicationType, JavaVM.Reserve(), JniHandleOwnership.DoNotTransfer)!;
            application.OnCreate();
            var main = app.GetTypes().Single(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            var intent = new Intent(application, main).SetAction(Intent.ActionMain).AddCategory(Intent.CategoryLauncher);
            extras?.Invoke(intent);
            application.StartActivity(intent);
            return Activities.Last(a => a.GetType() == main);
        }

        /// <summary>Runs the action on the main thread after what runs there now; the first caller runs the queue.</summary>
        internal static void Post(Action action)
        {
            lock (MainThread) {
                MainThread.Enqueue(action);
                if (pumping)
                    return;
                pumping = true;
            }
            try {
                while (true) {
                    Action next;
                    lock (MainThread) {
                        if (MainThread.Count == 0)
                            return;
                        next = MainThread.Dequeue();
                    }
                    AndroidEnvironment.Dispatch(next);
                }
            } finally {
                lock (MainThread) {
                    pumping = false;
                    MainThread.Clear();
                }
            }
        }

        /// <summary>Starts an app activity (or hands a running single-top/single-task one the intent), or a system app whose answer goes back to the caller.</summary>
        internal static void Start(Intent intent, Activity? caller, int requestCode) => Post(() => {
            if (intent.Component is Type type) {
                var mode = type.GetCustomAttribute<ActivityAttribute>()?.LaunchMode ?? Content.PM.LaunchMode.Multiple;
                var running = Activities.LastOrDefault(a => a.GetType() == type);
                if (running != null && (mode == Content.PM.LaunchMode.SingleTask || mode == Content.PM.LaunchMode.SingleTop && running == Activities.Last())) {
                    running.PerformNewIntent(intent);
                    return;
                }
                var activity = (Activity) Activator.CreateInstance(type)!;
                activity.Intent = intent;
                Activities.Add(activity);
                activity.PerformCreate(null);
                if (!activity.IsFinishing)
                    activity.PerformResume();
                return;
            }
            SystemIntents.Add(intent);
            if (caller != null) {
                var (result, data) = SystemActivities.TryGetValue(intent.Action ?? "", out var answer) ? answer(intent) : (Result.Canceled, null);
                Post(() => caller.DeliverResult(requestCode, result, data));
            }
        });

        internal static Android.Database.ICursor Query(Android.Net.Uri uri, string[] projection)
        {
            var cursor = new Android.Database.MatrixCursor(projection);
            if (ContentRows.TryGetValue(uri.ToString(), out var row))
                cursor.AddRow(projection.Select(c => (object?) row.GetValueOrDefault(c)).ToArray());
            return cursor;
        }

        /// <summary>Raised by Reset, for the stand-ins that keep what lives as long as the app's process.</summary>
        public static event Action? Resetting;

        /// <summary>Puts the device back as it was, the app's process ended: no activities, answers, denials, providers, notifications or toasts.</summary>
        public static void Reset()
        {
            Resetting?.Invoke();
            Activities.Clear();
            SystemActivities.Clear();
            SystemIntents.Clear();
            DeniedPermissions.Clear();
            ContentFiles.Clear();
            ContentRows.Clear();
            Toasts.Clear();
            EncoderFormats.Clear();
            Notifications = new NotificationManager();
            HasCamera = PlayServicesAvailable = NetworkAvailable = true;
            SdkInt = Android.OS.BuildVersionCodes.Tiramisu;
        }
    }
}
