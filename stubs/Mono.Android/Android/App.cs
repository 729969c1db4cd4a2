// Stand-in for android.app: the application, whose context the app reaches through
// Application.Context; activities and services, driven by the activity manager of the device seam;
// notifications with their channels and pending intents; the manifest attributes.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;

namespace Android.App
{
    public enum Result { Canceled = 0, Ok = -1, FirstUser = 1 }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ApplicationAttribute : Attribute
    {
        public string? Label { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string? Label { get; set; }
        public string? Theme { get; set; }
        public bool MainLauncher { get; set; }
        public ConfigChanges ConfigurationChanges { get; set; }
        public LaunchMode LaunchMode { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ServiceAttribute : Attribute
    {
        public bool Exported { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions) { Actions = actions; }
        public string[] Actions { get; }
    }

    [Register("android/app/Application", DoNotGenerateAcw = true)]
    public class Application : Context
    {
        static Context? current;

        public Application() { current = this; }
        protected Application(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { current = this; }

        /// <summary>The running application's context.</summary>
        public static Context Context => current ??= new Application();

        public virtual void OnCreate() { }
    }

    [Register("android/app/Activity", DoNotGenerateAcw = true)]
    public class Activity : Context
    {
        public Activity() { }
        protected Activity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public virtual Intent? Intent { get; set; }
        public bool IsFinishing { get; private set; }

        protected virtual void OnCreate(Bundle? savedInstanceState) { }
        protected virtual void OnResume() { }
        protected virtual void OnNewIntent(Intent? intent) { }
        protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent? data) { }
        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults) { }

        /// <summary>
        /// Answers from CheckSelfPermission through a posted callback, with no prompt; Android
        /// shows the user a permission dialog and reports the user's choice.
        /// </summary>
        public void RequestPermissions(string[] permissions, int requestCode) =>
            Android.StandIn.Device.Post(() => OnRequestPermissionsResult(requestCode, permissions, permissions.Select(CheckSelfPermission).ToArray()));

        public void StartActivityForResult(Intent intent, int requestCode) => Android.StandIn.Device.Start(intent, this, requestCode);

        /// <summary>
        /// Marks the activity finishing and drops it from the device's list at once, calling no
        /// OnPause, OnStop or OnDestroy; Android runs those lifecycle callbacks afterwards.
        /// </summary>
        public virtual void Finish()
        {
            IsFinishing = true;
            Android.StandIn.Device.Activities.Remove(this);
        }

        internal void PerformCreate(Bundle? state) => OnCreate(state);
        internal void PerformResume() => OnResume();
        internal void PerformNewIntent(Intent intent) => OnNewIntent(intent);
        internal virtual void DeliverResult(int requestCode, Result resultCode, Intent? data) => OnActivityResult(requestCode, resultCode, data);
    }

    [Register("android/app/Service", DoNotGenerateAcw = true)]
    public class Service : Context { }

    public enum NotificationImportance { Low = 2, Default = 3, High = 4 }

    public enum NotificationVisibility { Secret = -1, Private = 0, Public = 1 }

    [Flags]
    public enum PendingIntentFlags { Immutable = 0x4000000, OneShot = 0x40000000 }

    [Register("android/app/PendingIntent", DoNotGenerateAcw = true)]
    public sealed class PendingIntent : Java.Lang.Object
    {
        static readonly List<PendingIntent> Active = new List<PendingIntent>();
        readonly Context context;
        readonly Intent intent;
        readonly int requestCode;

        static PendingIntent() => Android.StandIn.Device.Resetting += () => { lock (Active) Active.Clear(); };

        PendingIntent(Context context, Intent intent, int requestCode)
        {
            this.context = context;
            this.intent = intent;
            this.requestCode = requestCode;
        }

        /// <summary>As on Android, the PendingIntent already made for the request code and an equal intent (extras aside) is handed out again, with its own extras.</summary>
        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags)
        {
            // The flags argument is never read, so OneShot does not limit the PendingIntent to one
            // send and Immutable changes nothing, unlike Android.
            lock (Active) {
                var existing = Active.FirstOrDefault(p => p.requestCode == requestCode && p.intent.Component == intent.Component && p.intent.Action == intent.Action
                    && p.intent.Type == intent.Type && p.intent.Data?.ToString() == intent.Data?.ToString() && p.intent.Categories.SequenceEqual(intent.Categories));
                if (existing != null)
                    return existing;
                Active.Add(new PendingIntent(context, intent, requestCode));
                return Active[^1];
            }
        }

        /// <summary>What a tap on a notification does: starts the intent's activity.</summary>
        public void Send() => context.StartActivity(intent);
    }

    [Register("android/app/Notification", DoNotGenerateAcw = true)]
    public sealed class Notification : Java.Lang.Object
    {
        public string? ChannelId { get; internal set; }
        public int SmallIcon { get; internal set; }
        public string? ContentTitle { get; internal set; }
        public string? ContentText { get; internal set; }
        public string? Group { get; internal set; }
        public bool AutoCancel { get; internal set; }
        public PendingIntent? ContentIntent { get; internal set; }
        public int Number { get; set; }

        public Notification Clone() => (Notification) MemberwiseClone();
    }

    [Register("android/app/NotificationChannel", DoNotGenerateAcw = true)]
    public sealed class NotificationChannel : Java.Lang.Object
    {
        public NotificationChannel(string id, string name, NotificationImportance importance)
        {
            Id = id;
            Name = name;
            Importance = importance;
        }

        public string Id { get; }
        public string Name { get; }
        public NotificationImportance Importance { get; }
        public NotificationVisibility LockscreenVisibility { get; set; }
        public bool ShowBadge { get; private set; }
        public void SetShowBadge(bool showBadge) => ShowBadge = showBadge;
    }

    /// <summary>The device's notification shade: the channels created and the notifications posted.</summary>
    [Register("android/app/NotificationManager", DoNotGenerateAcw = true)]
    public sealed class NotificationManager : Java.Lang.Object
    {
        readonly Dictionary<string, NotificationChannel> channels = new Dictionary<string, NotificationChannel>();
        readonly List<Android.Service.Notification.StatusBarNotification> active = new List<Android.Service.Notification.StatusBarNotification>();

        internal NotificationManager() { }

        public NotificationChannel? GetNotificationChannel(string channelId) => channels.TryGetValue(channelId, out var channel) ? channel : null;
        /// <summary>
        /// Replaces a channel with the same id outright; Android keeps the existing channel and
        /// only updates its name, description and, if lowered, its importance.
        /// </summary>
        public void CreateNotificationChannel(NotificationChannel channel) => channels[channel.Id] = channel;
        public IReadOnlyCollection<NotificationChannel> Channels => channels.Values;

        public void Notify(int id, Notification notification)
        {
            active.RemoveAll(n => n.Id == id);
            active.Add(new Android.Service.Notification.StatusBarNotification(id, notification));
        }

        public Android.Service.Notification.StatusBarNotification[] GetActiveNotifications() => active.ToArray();
    }
}

namespace Android.Service.Notification
{
    [Register("android/service/notification/StatusBarNotification", DoNotGenerateAcw = true)]
    public sealed class StatusBarNotification : Java.Lang.Object
    {
        internal StatusBarNotification(int id, Android.App.Notification notification)
        {
            Id = id;
            Notification = notification;
        }

        public int Id { get; }
        public Android.App.Notification Notification { get; }
    }
}

namespace Android.Runtime
{
    public sealed class RaiseThrowableEventArgs : EventArgs
    {
        public RaiseThrowableEventArgs(Exception e) { Exception = e; }
        public Exception Exception { get; }
        public bool Handled { get; set; }
    }

    public static class AndroidEnvironment
    {
        /// <summary>Raised when an exception leaves app code that the Android side called; a handler may mark it handled.</summary>
        public static event EventHandler<RaiseThrowableEventArgs>? UnhandledExceptionRaiser;

        internal static void Dispatch(Action callback)
        {
            try {
                callback();
            } catch (Exception e) {
                var args = new RaiseThrowableEventArgs(e);
                UnhandledExceptionRaiser?.Invoke(null, args);
                if (!args.Handled)
                    throw;
            }
        }
    }
}
