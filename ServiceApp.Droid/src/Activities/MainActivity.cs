/*
 * Hosts the Forms app as the Android launcher activity through MvvmCross, and routes notification
 * intents that carry a ServiceCallId. Forms layouts and platform libraries are set up before base
 * creation, and crash reporting starts afterwards if the environment enables it. An intent with
 * flags leads to a visual-assistance notification; one without flags publishes an open-call
 * message. On a cold start without flags, the call id is kept and handed to MvvmCross as the start
 * hint. Two global handlers suppress one specific disposed-stream exception.
 */
using Android.App;
using Android.Content.PM;
using Android.Runtime;
using Android.OS;
using System;
using System.Threading.Tasks;
using Android.Content;
using Java.Lang;
using MvvmCross;
using MvvmCross.Plugin.Messenger;
using ServiceApp.Core.Infrastructure.Hints;
using ServiceApp.Core.Infrastructure.Messages;
using ServiceApp.Core.Interfaces;
using AggregateException = System.AggregateException;

namespace ServiceApp.Droid.Activities
{
    [Activity(
        ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize,
        LaunchMode = LaunchMode.SingleTask,
        Label = "Service App",
        Theme = "@style/MainTheme",
        MainLauncher = true)]
    public class MainActivity : MvvmCross.Forms.Platforms.Android.Views.MvxFormsAppCompatActivity
    {
        /// <summary>
        /// Set only on a cold start whose intent has a ServiceCallId and no flags; otherwise it
        /// stays null.
        /// </summary>
        private object startupHint;
        protected override void OnCreate(Bundle bundle)
        {
            // Set before base.OnCreate, which is where Forms reads these resources.
            Xamarin.Forms.Platform.Android.FormsAppCompatActivity.ToolbarResource = Resource.Layout.toolbar;
            Xamarin.Forms.Platform.Android.FormsAppCompatActivity.TabLayoutResource = Resource.Layout.tabs;

            System.Threading.Tasks.TaskScheduler.UnobservedTaskException += TaskSchedulerOnUnobservedTaskException;
            AndroidEnvironment.UnhandledExceptionRaiser += AndroidEnvironmentOnUnhandledExceptionRaiser;
            Acr.UserDialogs.UserDialogs.Init(this);
            ZXing.Net.Mobile.Forms.Android.Platform.Init();
            Xamarin.Essentials.Platform.Init(this, bundle);
            base.OnCreate(bundle);

            RegisterAppCenter();
            FFImageLoading.Forms.Platform.CachedImageRenderer.Init(true);
        }

        protected override void OnResume()
        {
            base.OnResume();
            Xamarin.Essentials.Platform.OnResume();
        }

        protected override void OnNewIntent(Intent intent)
        {
            base.OnNewIntent(intent);
            HandleIntent(intent);
        }

        public override void InitializeForms(Bundle bundle)
        {
            base.InitializeForms(bundle);

            if (Intent != null && Intent.HasExtra("ServiceCallId"))
            {
                // This only covers a cold start. With SingleTask launch mode, later notifications
                // reach the running instance through OnNewIntent. Flags are handled as there.
                if (!string.IsNullOrEmpty(Intent.GetStringExtra("Flags")))
                {
                    HandleIntent(Intent);
                    return;
                }

                startupHint = new OpenedPushHint(Intent.GetStringExtra("ServiceCallId"));
            }
        }

        private void HandleIntent(Intent intent)
        {
            // Either extra may be null; a missing or empty call id ends handling with nothing
            // done.
            string serviceCallId = intent.GetStringExtra("ServiceCallId");
            string flags = intent.GetStringExtra("Flags");

            if (string.IsNullOrEmpty(serviceCallId))
                return;

            if (!string.IsNullOrEmpty(flags))
            {
                // Flags is a comma-separated list matched exactly, so "X,OculavisSessionStarted"
                // shows one notification, and a name with surrounding spaces matches nothing.
                foreach (string flag in flags.Split(","))
                {
                    if (flag == "OculavisSessionStarted")
                    {
                        IVisualAssistanceLaunchService launchService = Mvx.IoCProvider.Resolve<IVisualAssistanceLaunchService>();
                        launchService.ShowNotification(serviceCallId);
                    }
                }

                // Any non-empty flags skip the open-call message, even when no flag matched.
                return;
            }

            // Resolved per intent; subscribers to OpenCallMessage open the call screen.
            IMvxMessenger messenger = Mvx.IoCProvider.Resolve<IMvxMessenger>();
            messenger.Publish(new OpenCallMessage(this, serviceCallId));
        }

        static void TaskSchedulerOnUnobservedTaskException(object sender, UnobservedTaskExceptionEventArgs args)
        {
            // Only an ObjectDisposedException for MobileAuthenticatedStream is marked observed;
            // every other unobserved exception keeps its default handling.
            if (args.Exception.InnerException is ObjectDisposedException ex && ex.ObjectName == "MobileAuthenticatedStream")
            {
                args.SetObserved();
            }
        }

        static void AndroidEnvironmentOnUnhandledExceptionRaiser(object sender, RaiseThrowableEventArgs args)
        {
            // Matches only when the exception is wrapped in an AggregateException; a bare
            // ObjectDisposedException is not marked handled.
            if (args.Exception is AggregateException exa && (exa.InnerException is ObjectDisposedException ex && ex.ObjectName == "MobileAuthenticatedStream"))
            {
                args.Handled = true;
            }
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Android.Content.PM.Permission[] grantResults)
        {
            // Essentials receives the result first, so permission requests it started can
            // complete.
            Xamarin.Essentials.Platform.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }

        static void RegisterAppCenter()
        {
            IAppEnvironment appEnvironment = Mvx.IoCProvider.Resolve<IAppEnvironment>();

            // When crash reporting is off, AppCenter is not started and the key is not read.
            if (appEnvironment.IsCrashReportingEnabled)
            {
                Microsoft.AppCenter.AppCenter.Start(appEnvironment.AppCenterKey, typeof(Microsoft.AppCenter.Crashes.Crashes));
            }
        }

        protected override object GetAppStartHint(object hint = null)
        {
            // An explicit hint takes precedence, so startupHint is used only when none is passed
            // and may itself be null.
            return hint ?? startupHint;
        }
    }
}
