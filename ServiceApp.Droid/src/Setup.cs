/*
 * Configures MvvmCross for the Android Forms app. It loads the messenger and resource-loader
 * plugins, installs the custom view presenters, registers the Android implementations of the core
 * platform interfaces and chooses console logging. Registrations are lazy singletons, so each
 * implementation is built on its first resolve and shared from then on.
 */
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using MvvmCross;
using MvvmCross.Forms.Platforms.Android.Core;
using MvvmCross.Forms.Presenters;
using MvvmCross.IoC;
using MvvmCross.Platforms.Android.Presenters;
using MvvmCross.Plugin;
using MvvmCross.Plugin.Messenger;
using MvvmCross.Plugin.ResourceLoader.Platforms.Android;
using Microsoft.Extensions.Logging;
using ServiceApp.Core;
using ServiceApp.Core.DependencyService;
using ServiceApp.Core.Helper;
using ServiceApp.Core.Interfaces;
using ServiceApp.Droid.CustomRenderer;
using ServiceApp.Droid.DependencyService;
using ServiceApp.Droid.Services;
using App = ServiceApp.Core.App;

namespace ServiceApp.Droid
{
    public class Setup : MvxFormsAndroidSetup<CoreApp, App>
    {
        public override void LoadPlugins(IMvxPluginManager pluginManager)
        {
            pluginManager.EnsurePluginLoaded<MvvmCross.Plugin.Messenger.Plugin>();
            pluginManager.EnsurePluginLoaded<MvvmCross.Plugin.ResourceLoader.Platforms.Android.Plugin>();
        }

        protected override IMvxAndroidViewPresenter CreateViewPresenter()
        {
            // The Forms page presenter needs the outer presenter, so it is attached after
            // construction. The same instance is then registered as IMvxFormsViewPresenter, so
            // Forms-side code resolves the very presenter MvvmCross uses.
            var presenter = new CustomViewPresenter(GetViewAssemblies(), FormsApplication);
            presenter.FormsPagePresenter = new CustomFormsPagePresenter(presenter);
            Mvx.IoCProvider.RegisterSingleton<IMvxFormsViewPresenter>(presenter);
            return presenter;
        }

        protected override void RegisterDefaultSetupDependencies(IMvxIoCProvider iocProvider)
        {
            // The base registrations run first, and the platform types below are added after them.
            base.RegisterDefaultSetupDependencies(iocProvider);

            iocProvider.LazyConstructAndRegisterSingleton<IAnalyticsService, FirebaseAnalyticsService>();
            // Android creates its own service instance when a push arrives. The object resolved
            // through IBadgeCountService is a separate instance built by the container.
            iocProvider.LazyConstructAndRegisterSingleton<IBadgeCountService, PushMessageReceiverService>();
            iocProvider.LazyConstructAndRegisterSingleton<IContactCapture, ContactsCapture>();
            iocProvider.LazyConstructAndRegisterSingleton<IDeviceInfo, DeviceInfo>();
            iocProvider.LazyConstructAndRegisterSingleton<IMediaCapture, MediaCapture>();
            iocProvider.LazyConstructAndRegisterSingleton<IMediaUploader, MediaUploader>();
            iocProvider.LazyConstructAndRegisterSingleton<INyrisSearcherService, AndroidNyrisSearchService>();
            iocProvider.LazyConstructAndRegisterSingleton<IOpenAttachmentService, OpenAttachmentService>();
            iocProvider.LazyConstructAndRegisterSingleton<IPlatformPushService, PlatformPushService>();
        }

        protected override ILoggerProvider CreateLogProvider()
        {
            // Both the logger provider and the logger factory write to the console.
            return new ConsoleLoggerProvider();
        }

        protected override ILoggerFactory CreateLogFactory()
        {
            return new ConsoleLoggerFactory();
        }

        protected override void InitializeLastChance(IMvxIoCProvider provider)
        {
            var appEnvironment = provider.Resolve<IAppEnvironment>();

            if (appEnvironment.IgnoreInvalidCertificate)
            {
                ServicePointManager.ServerCertificateValidationCallback += (sender, cert, chain, sslPolicyErrors) =>
                {
                    return true;
                };
            }

            base.InitializeLastChance(provider);
        }
    }
}
