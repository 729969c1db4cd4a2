using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.App;
using Android.StandIn;
using MvvmCross;
using MvvmCross.Plugin.Messenger;

namespace Tests
{
    /// <summary>Starts the app on a fresh device, as the launcher does, and reads what it published.</summary>
    static class TestApp
    {
        public static readonly string Data = Directory.CreateTempSubdirectory("device").FullName;

        public static Activity Start(string? serviceCallId = null, string? appDirectory = null)
        {
            Device.Reset();
            Device.DataDirectory = Data;
            Device.AppDirectory = appDirectory ?? AppContext.BaseDirectory;
            return Device.Launch(typeof(ServiceApp.Droid.MainApplication).Assembly, intent => {
                if (serviceCallId != null)
                    intent.PutExtra("ServiceCallId", serviceCallId);
            });
        }

        public static T Resolve<T>() where T : class => Mvx.IoCProvider.Resolve<T>();

        public static List<MvxMessage> Published => ((MvxMessengerHub) Resolve<IMvxMessenger>()).Published;

        public static List<T> PublishedOf<T>() where T : MvxMessage
        {
            lock (Published)
                return Published.OfType<T>().ToList();
        }
    }
}
