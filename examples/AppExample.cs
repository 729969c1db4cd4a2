// The app (004): does Android's part of starting it (its Application, then MainActivity with a
// launch Intent, with the ServiceCallId extra when given) and prints what the app did.
using System;
using System.Linq;
using Android.StandIn;
using MvvmCross;
using MvvmCross.Forms.Presenters;
using MvvmCross.Plugin;
using MvvmCross.Plugin.Messenger;
using ServiceApp.Core.Infrastructure.Messages;

namespace Examples
{
    static class AppExample
    {
        /// <summary>
        /// A null serviceCallId launches without the extra; any other id, an empty one too, is put
        /// on the launch intent.
        /// </summary>
        public static void Run(string? serviceCallId)
        {
            // Launch gets the app's assembly and a callback that adds the extra to the launch
            // intent; the activity it returns is what the lines below inspect.
            var activity = Device.Launch(typeof(ServiceApp.Droid.MainApplication).Assembly, intent => {
                if (serviceCallId != null)
                    intent.PutExtra("ServiceCallId", serviceCallId);
            });
            var ioc = Mvx.IoCProvider;
            // The cast to FormsAppCompatActivity throws if the launched activity is of another
            // type; an Application of null prints as empty text.
            Console.WriteLine($"{activity.GetType().Name} is running; Forms loaded {((Xamarin.Forms.Platform.Android.FormsAppCompatActivity) activity).Application?.GetType().FullName}");
            // The cast reaches LoadedPlugins on the concrete manager; a differently typed
            // registration would throw.
            Console.WriteLine("plug-ins: " + string.Join(", ", ((MvxPluginManager) ioc.Resolve<IMvxPluginManager>()).LoadedPlugins.Select(p => p.FullName)));
            var presenter = ioc.Resolve<IMvxFormsViewPresenter>();
            Console.WriteLine($"presenters: {presenter.GetType().Name}, {presenter.FormsPagePresenter.GetType().Name}");
            Console.WriteLine($"logging: {ioc.Resolve<Microsoft.Extensions.Logging.ILoggerFactory>().GetType().Name}");
            Console.WriteLine($"certificate check bypassed: {System.Net.ServicePointManager.ServerCertificateValidationCallback != null}");
            Console.WriteLine($"plug-ins initialised: UserDialogs {Acr.UserDialogs.UserDialogs.Instance != null}, ZXing {ZXing.Net.Mobile.Forms.Android.Platform.Initialized}, " +
                $"Essentials {Xamarin.Essentials.Platform.CurrentActivity == activity}, FFImageLoading {FFImageLoading.Forms.Platform.CachedImageRenderer.Initialized}");
            // The key and service names print only when AppCenter reports itself configured.
            Console.WriteLine(Microsoft.AppCenter.AppCenter.Configured
                ? $"AppCenter started with key {Microsoft.AppCenter.AppCenter.AppSecret} for {string.Join(", ", Microsoft.AppCenter.AppCenter.Services.Select(s => s.Name))}"
                : "AppCenter not started");
            var published = ((MvxMessengerHub) ioc.Resolve<IMvxMessenger>()).Published;
            // OpenCallMessage lines show their service call id, so a launch with an id can be
            // checked; every other message shows only its type name.
            Console.WriteLine(published.Count == 0 ? "no message published" : string.Join(Environment.NewLine, published.Select(m =>
                m is OpenCallMessage open ? $"published OpenCallMessage for service call {open.ServiceCallId}" : "published " + m.GetType().Name)));
        }
    }
}
