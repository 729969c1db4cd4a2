/*
 * Starts the Android app through its real setup with TestApp.Start and checks the result: the main
 * activity, resolvable services, presenter and logging types, library initialisation and crash
 * reporting. Settings files are varied to turn crash reporting off and to accept invalid
 * certificates. Other tests send intents to the running MainActivity. They also throw exceptions
 * from a throwaway activity and from an unobserved task, checking which ones the app's handlers
 * swallow. ObservedByTheApp depends on the app's UnobservedTaskException handler being subscribed
 * at start, ahead of its probe.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Android.App;
using Android.Content;
using Android.OS;
using Microsoft.AppCenter;
using Microsoft.Extensions.Logging;
using MvvmCross.Forms.Presenters;
using MvvmCross.Plugin.Messenger;
using MvvmCross.Plugin.ResourceLoader;
using ServiceApp.Core.DependencyService;
using ServiceApp.Core.Helper;
using ServiceApp.Core.Infrastructure.Messages;
using ServiceApp.Core.Interfaces;
using ServiceApp.Droid.Activities;
using ServiceApp.Droid.CustomRenderer;
using Xunit;

namespace Tests
{
    public class AppStartTests
    {
        [Fact]
        public void StartsTheAppThroughSetup()
        {
            var activity = TestApp.Start();

            Assert.IsType<MainActivity>(activity);
            Assert.IsType<ServiceApp.Core.App>(((Xamarin.Forms.Platform.Android.FormsAppCompatActivity) activity).Application);
            foreach (var service in new[] { typeof(IAnalyticsService), typeof(IBadgeCountService), typeof(IContactCapture), typeof(IDeviceInfo), typeof(IMediaCapture),
                typeof(IMediaUploader), typeof(INyrisSearcherService), typeof(IOpenAttachmentService), typeof(IPlatformPushService), typeof(IAppEnvironment),
                typeof(IFileSystem), typeof(IMediaUploadService), typeof(IUploadStatusService), typeof(IVisualAssistanceLaunchService), typeof(IMvxMessenger), typeof(IMvxResourceLoader) })
                Assert.NotNull(typeof(TestApp).GetMethod(nameof(TestApp.Resolve))!.MakeGenericMethod(service).Invoke(null, null));
            var presenter = TestApp.Resolve<IMvxFormsViewPresenter>();
            Assert.IsType<CustomViewPresenter>(presenter);
            Assert.IsType<CustomFormsPagePresenter>(presenter.FormsPagePresenter);
            Assert.IsType<ConsoleLoggerFactory>(TestApp.Resolve<ILoggerFactory>());
            // With the default settings no certificate validation callback is installed.
            Assert.Null(ServicePointManager.ServerCertificateValidationCallback);
            Assert.True(ZXing.Net.Mobile.Forms.Android.Platform.Initialized && FFImageLoading.Forms.Platform.CachedImageRenderer.Initialized);
            Assert.Same(activity, Xamarin.Essentials.Platform.CurrentActivity);
            // Crash reporting is on by default, with Crashes as the only AppCenter service.
            Assert.Equal(("appcenter-app-secret", typeof(Microsoft.AppCenter.Crashes.Crashes)), (AppCenter.AppSecret, AppCenter.Services.Single()));
            Assert.Equal(ServiceApp.Droid.Resource.Layout.toolbar, Xamarin.Forms.Platform.Android.FormsAppCompatActivity.ToolbarResource);
            Assert.Empty(TestApp.PublishedOf<OpenCallMessage>());
        }

        [Fact]
        public void AStartHintOpensItsServiceCall()
        {
            TestApp.Start("1234");
            Assert.Equal("1234", TestApp.PublishedOf<OpenCallMessage>().Single().ServiceCallId);
        }

        [Fact]
        public void SettingsDecideCrashReportingAndTheCertificateCheck()
        {
            var app = TestApp.AppWithSettings(settings => settings
                .Replace("\"IsCrashReportingEnabled\": true", "\"IsCrashReportingEnabled\": false").Replace("\"IgnoreInvalidCertificate\": false", "\"IgnoreInvalidCertificate\": true"));
            try {
                TestApp.Start(appDirectory: app);
                Assert.False(AppCenter.Configured);
                // The installed callback accepts a certificate even with chain errors.
                Assert.True(ServicePointManager.ServerCertificateValidationCallback!(this, null, null, System.Net.Security.SslPolicyErrors.RemoteCertificateChainErrors));
            } finally {
                // The callback is static; resetting it keeps later tests, which expect null,
                // unaffected.
                ServicePointManager.ServerCertificateValidationCallback = null;
            }
        }

        [Fact]
        public void ATappedNotificationOpensItsCallOrShowsTheVisualAssistance()
        {
            var main = TestApp.Start();
            var context = Application.Context;
            // Call 42 opens; call 43, whose comma-separated flags include the session flag, shows
            // an alert instead; an empty id does nothing.
            context.StartActivity(new Intent(context, typeof(MainActivity)).PutExtra("ServiceCallId", "42"));
            context.StartActivity(new Intent(context, typeof(MainActivity)).PutExtra("ServiceCallId", "43").PutExtra("Flags", "Other,OculavisSessionStarted"));
            context.StartActivity(new Intent(context, typeof(MainActivity)).PutExtra("ServiceCallId", ""));

            // The intents reach the running activity and create no new one.
            Assert.Same(main, Android.StandIn.Device.Activities.Single());
            Assert.Equal("42", TestApp.PublishedOf<OpenCallMessage>().Single().ServiceCallId);
            var alert = ((UserDialogsImpl) UserDialogs.Instance!).Alerts.Single();
            Assert.Contains("43", alert.Message);
        }

        sealed class ThrowingActivity : Activity
        {
            /// <summary>
            /// Read by OnCreate, so StartThrowing sets it before starting the activity.
            /// </summary>
            public static Exception? ToThrow;
            protected override void OnCreate(Bundle? savedInstanceState) => throw ToThrow!;
        }

        static void StartThrowing(Exception exception)
        {
            ThrowingActivity.ToThrow = exception;
            Application.Context.StartActivity(new Intent(Application.Context, typeof(ThrowingActivity)));
        }

        /// <summary>
        /// Kept out of line so the task exists only in this frame; after return nothing refers to
        /// it, and a collection can finalize it and raise UnobservedTaskException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void LeaveUnobserved(Exception exception)
        {
            // Waiting on the handle lets the task fault without observing its exception, which
            // Wait or Result would do.
            var task = Task.Run(() => throw exception);
            ((IAsyncResult) task).AsyncWaitHandle.WaitOne();
        }

        static bool ObservedByTheApp(Exception exception)
        {
            bool? observed = null;
            EventHandler<UnobservedTaskExceptionEventArgs> probe = (sender, e) => {
                // The event carries an AggregateException wrapping the thrown one, so the inner
                // exception identifies this call's task.
                if (e.Exception.InnerException == exception)
                    observed = e.Observed;
            };
            // Subscribed after the app's handler, so when the probe runs the app has already had
            // its chance to mark the exception observed.
            TaskScheduler.UnobservedTaskException += probe;
            LeaveUnobserved(exception);
            for (int i = 0; i < 20 && observed == null; i++) {
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            TaskScheduler.UnobservedTaskException -= probe;
            return observed!.Value;
        }

        [Fact]
        public void OnlyADisposedMobileAuthenticatedStreamIsHandled()
        {
            TestApp.Start();
            var disposedStream = new ObjectDisposedException("MobileAuthenticatedStream");

            // Only an AggregateException wrapping ObjectDisposedException for
            // MobileAuthenticatedStream is swallowed; another object name, or the same exception
            // unwrapped, propagates.
            StartThrowing(new AggregateException(disposedStream));
            Assert.Throws<AggregateException>(() => StartThrowing(new AggregateException(new ObjectDisposedException("OtherStream"))));
            Assert.Throws<ObjectDisposedException>(() => StartThrowing(new ObjectDisposedException("MobileAuthenticatedStream")));

            // Unobserved task exceptions follow the same rule.
            Assert.True(ObservedByTheApp(disposedStream));
            Assert.False(ObservedByTheApp(new ObjectDisposedException("OtherStream")));
        }
    }
}
