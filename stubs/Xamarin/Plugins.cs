// Stand-ins for the Xamarin plug-ins that the app initialises and calls: Xamarin.Essentials' Android
// members (Platform, Launcher opening a file through a view intent), Acr.UserDialogs (alerts, which it
// records), ZXing.Net.Mobile.Forms and FFImageLoading.Forms (initialisation), and AppCenter, a
// crash-reporting service: a plain stand-in that records that it was started, and with which key.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;

namespace Xamarin.Essentials
{
    public static class Platform
    {
        public static Activity? CurrentActivity { get; private set; }

        public static void Init(Activity activity, Bundle? bundle) => CurrentActivity = activity;
        public static void OnResume() { }
        /// <summary>
        /// Permission results are dropped here, whereas Xamarin.Essentials passes them on to
        /// complete its pending permission requests.
        /// </summary>
        public static void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults) { }
    }

    public class ReadOnlyFile
    {
        static readonly Dictionary<string, string> ContentTypes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase) {
            [".pdf"] = "application/pdf", [".jpg"] = "image/jpeg", [".jpeg"] = "image/jpeg", [".png"] = "image/png", [".mp4"] = "video/mp4", [".txt"] = "text/plain",
        };

        public ReadOnlyFile(string fullPath) { FullPath = fullPath; }

        public string FullPath { get; }
        public string ContentType => ContentTypes.TryGetValue(Path.GetExtension(FullPath), out var type) ? type : "application/octet-stream";
    }

    public class OpenFileRequest
    {
        public ReadOnlyFile? File { get; set; }
    }

    public static class Launcher
    {
        /// <summary>Asks the system to view the file: a view intent with its Uri and content type.</summary>
        public static Task OpenAsync(OpenFileRequest request)
        {
            var file = request.File ?? throw new ArgumentNullException(nameof(request));
            var intent = new Intent(Intent.ActionView, Android.Net.Uri.FromFile(new Java.IO.File(file.FullPath)))
                .SetType(file.ContentType)
                .AddFlags(ActivityFlags.NewTask | ActivityFlags.GrantReadUriPermission);
            (Platform.CurrentActivity ?? Application.Context).StartActivity(intent);
            return Task.CompletedTask;
        }
    }
}

namespace Acr.UserDialogs
{
    public interface IUserDialogs
    {
        IDisposable Alert(string message, string? title = null, string? okText = null);
    }

    public static class UserDialogs
    {
        public static IUserDialogs? Instance { get; set; }
        public static void Init(Activity activity) => Instance = new UserDialogsImpl();
    }

    /// <summary>Shows alerts; the stand-in records each one that it was asked to show.</summary>
    public class UserDialogsImpl : IUserDialogs
    {
        sealed class Closed : IDisposable
        {
            /// <summary>
            /// Disposing does nothing in this stub, whereas disposing the object that
            /// Acr.UserDialogs returns dismisses the alert.
            /// </summary>
            public void Dispose() { }
        }

        public List<(string? Title, string Message, string? OkText)> Alerts { get; } = new List<(string?, string, string?)>();

        public IDisposable Alert(string message, string? title = null, string? okText = null)
        {
            Alerts.Add((title, message, okText));
            return new Closed();
        }
    }
}

namespace ZXing.Net.Mobile.Forms.Android
{
    public static class Platform
    {
        public static bool Initialized { get; private set; }
        public static void Init() => Initialized = true;
    }
}

namespace FFImageLoading.Forms.Platform
{
    public class CachedImageRenderer
    {
        public static bool Initialized { get; private set; }
        public static void Init(bool? enableFastRenderer) => Initialized = true;
    }
}

namespace Microsoft.AppCenter
{
    public static class AppCenter
    {
        static AppCenter() => Android.StandIn.Device.Resetting += () => {
            AppSecret = null;
            Services = Array.Empty<Type>();
        };

        public static string? AppSecret { get; private set; }
        public static Type[] Services { get; private set; } = Array.Empty<Type>();
        public static bool Configured => AppSecret != null;

        public static void Start(string appSecret, params Type[] services)
        {
            AppSecret = appSecret;
            Services = services;
        }
    }
}

namespace Microsoft.AppCenter.Crashes
{
    public class Crashes { }
}
