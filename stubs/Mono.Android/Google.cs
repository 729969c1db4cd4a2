// Stand-in for Google Play services and Firebase: Play services' availability (from the device
// seam), Gms tasks with success and failure listeners, Firebase Cloud Messaging (which hands out a
// token when the device has a network, and deletes it; it delivers no messages: the app's
// messaging service is called directly, with a RemoteMessage made from a Bundle) and Firebase
// Analytics (which records what it is given). These are sign-in and analytics services of a
// server: plain stand-ins.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Runtime;

namespace Android.Gms.Common
{
    [Register("com/google/android/gms/common/GoogleApiAvailabilityLight", DoNotGenerateAcw = true)]
    public class GoogleApiAvailabilityLight : Java.Lang.Object
    {
        public const int Success = 0, ServiceMissing = 1;

        public static GoogleApiAvailabilityLight Instance { get; } = new GoogleApiAvailabilityLight();

        public int IsGooglePlayServicesAvailable(Context context) => Android.StandIn.Device.PlayServicesAvailable ? Success : ServiceMissing;
    }
}

namespace Android.Gms.Extensions
{
    public static class TasksExtensions { }
}

namespace Android.Gms.Tasks
{
    [Register("com/google/android/gms/tasks/OnSuccessListener", "", "Android.Gms.Tasks.IOnSuccessListenerInvoker")]
    public interface IOnSuccessListener : IJavaObject
    {
        void OnSuccess(Java.Lang.Object? result);
    }

    [Register("com/google/android/gms/tasks/OnFailureListener", "", "Android.Gms.Tasks.IOnFailureListenerInvoker")]
    public interface IOnFailureListener : IJavaObject
    {
        void OnFailure(Java.Lang.Exception e);
    }

    /// <summary>A Play services task: its success listeners run once its work has completed, its failure listeners once it has thrown.</summary>
    [Register("com/google/android/gms/tasks/Task", DoNotGenerateAcw = true)]
    public class Task : Java.Lang.Object
    {
        readonly System.Threading.Tasks.Task<Java.Lang.Object?> work;

        internal Task(Func<Java.Lang.Object?> work) { this.work = System.Threading.Tasks.Task.Run(work); }

        public Task AddOnSuccessListener(IOnSuccessListener listener)
        {
            work.ContinueWith(t => listener.OnSuccess(t.Result), System.Threading.Tasks.TaskContinuationOptions.OnlyOnRanToCompletion);
            return this;
        }

        public Task AddOnFailureListener(IOnFailureListener listener)
        {
            work.ContinueWith(t => listener.OnFailure((Java.Lang.Exception) t.Exception!.InnerException!), System.Threading.Tasks.TaskContinuationOptions.OnlyOnFaulted);
            return this;
        }
    }
}

namespace Firebase.Messaging
{
    [Register("com/google/firebase/messaging/FirebaseMessaging", DoNotGenerateAcw = true)]
    public sealed class FirebaseMessaging : Java.Lang.Object
    {
        static string? token;

        public static FirebaseMessaging Instance { get; } = new FirebaseMessaging();

        /// <summary>The device's registration token; a new one after DeleteToken. Without a network the task fails.</summary>
        public Android.Gms.Tasks.Task GetToken() => new Android.Gms.Tasks.Task(() => {
            if (!Android.StandIn.Device.NetworkAvailable)
                throw new Java.IO.IOException("SERVICE_NOT_AVAILABLE");
            lock (Instance)
                return new Java.Lang.String(token ??= Guid.NewGuid().ToString("N"));
        });

        public Android.Gms.Tasks.Task DeleteToken() => new Android.Gms.Tasks.Task(() => {
            lock (Instance)
                token = null;
            return null;
        });
    }

    [Register("com/google/firebase/messaging/FirebaseMessagingService", DoNotGenerateAcw = true)]
    public class FirebaseMessagingService : Android.App.Service
    {
        public virtual void OnNewToken(string token) { }
        public virtual void OnMessageReceived(RemoteMessage message) { }
    }

    [Register("com/google/firebase/messaging/RemoteMessage", DoNotGenerateAcw = true)]
    public sealed class RemoteMessage : Java.Lang.Object
    {
        public RemoteMessage(Bundle bundle) { Data = bundle.KeySet().Where(k => bundle.GetString(k) != null).ToDictionary(k => k, k => bundle.GetString(k)!); }

        public IDictionary<string, string> Data { get; }
    }
}

namespace Firebase.Analytics
{
    [Register("com/google/firebase/analytics/FirebaseAnalytics", DoNotGenerateAcw = true)]
    public sealed class FirebaseAnalytics : Java.Lang.Object
    {
        static readonly FirebaseAnalytics Instance = new FirebaseAnalytics();

        public static FirebaseAnalytics GetInstance(Context context) => Instance;

        public bool CollectionEnabled { get; private set; } = true;
        public List<(string Name, Bundle? Parameters)> Events { get; } = new List<(string, Bundle?)>();
        public string? UserId { get; private set; }
        public Dictionary<string, string?> UserProperties { get; } = new Dictionary<string, string?>();

        public void SetAnalyticsCollectionEnabled(bool enabled) => CollectionEnabled = enabled;
        public void LogEvent(string name, Bundle? parameters) => Events.Add((name, parameters));
        public void SetUserId(string? id) => UserId = id;
        public void SetUserProperty(string name, string? value) => UserProperties[name] = value;
    }
}
