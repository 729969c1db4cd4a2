using System.Threading.Tasks;
using MvvmCross;
using MvvmCross.Forms.Core;
using MvvmCross.Plugin.Messenger;
using MvvmCross.ViewModels;
using ServiceApp.Core.Infrastructure.Hints;
using ServiceApp.Core.Infrastructure.Messages;
using ServiceApp.Core.Interfaces;
using ServiceApp.Core.Services;

namespace ServiceApp.Core
{
    /// <summary>
    /// The MvvmCross application: registers the core's own services and the app start.
    /// </summary>
    public class CoreApp : MvxApplication
    {
        public override void Initialize()
        {
            var iocProvider = Mvx.IoCProvider;
            iocProvider.LazyConstructAndRegisterSingleton<IAppEnvironment, AppEnvironment>();
            iocProvider.LazyConstructAndRegisterSingleton<IFileSystem, FileSystem>();
            iocProvider.LazyConstructAndRegisterSingleton<IMediaUploadService, MediaUploadService>();
            iocProvider.LazyConstructAndRegisterSingleton<IUploadStatusService, UploadStatusService>();
            iocProvider.LazyConstructAndRegisterSingleton<IVisualAssistanceLaunchService, VisualAssistanceLaunchService>();

            RegisterCustomAppStart<AppStart>();
        }
    }

    /// <summary>
    /// Starts the app with the hint the platform hands over: a tapped push notification opens its
    /// service call.
    /// </summary>
    public class AppStart : MvxAppStart
    {
        private readonly IMvxMessenger messenger;

        public AppStart(IMvxMessenger messenger)
        {
            this.messenger = messenger;
        }

        protected override Task NavigateToFirstViewModel(object hint = null)
        {
            if (hint is OpenedPushHint pushHint)
            {
                messenger.Publish(new OpenCallMessage(this, pushHint.ServiceCallId));
            }

            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// The Xamarin.Forms application that holds the app's pages.
    /// </summary>
    public class App : MvxFormsApplication
    {
    }
}
