/*
 * Wraps app start-up and MvvmCross messaging for the tests. Start resets Device and launches the
 * app's assembly with an optional ServiceCallId extra. Resolve reads the IoC container once the
 * app is running. Await and Next subscribe to a message type, run a trigger and wait for the
 * messages it causes, while Published and PublishedOf read what the messenger hub has kept.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.StandIn;
using MvvmCross;
using MvvmCross.Plugin.Messenger;

namespace Tests
{
    /// <summary>Starts the app on a fresh device, as the launcher does, and reads what it published.</summary>
    static class TestApp
    {
        /// <summary>
        /// One data folder for the whole test run, reused by every Start.
        /// </summary>
        public static readonly string Data = Directory.CreateTempSubdirectory("device").FullName;

        public static Activity Start(string? serviceCallId = null, string? appDirectory = null)
        {
            Device.Reset();
            Device.DataDirectory = Data;
            // Defaults to the test output folder, where AppWithSettings also finds the stock
            // manifest and settings.json.
            Device.AppDirectory = appDirectory ?? AppContext.BaseDirectory;
            return Device.Launch(typeof(ServiceApp.Droid.MainApplication).Assembly, intent => {
                if (serviceCallId != null)
                    intent.PutExtra("ServiceCallId", serviceCallId);
            });
        }

        /// <summary>An installed app's folder, its settings.json changed by the edit.</summary>
        public static string AppWithSettings(Func<string, string> edit)
        {
            var app = Directory.CreateTempSubdirectory("app").FullName;
            File.Copy(Path.Combine(AppContext.BaseDirectory, "AndroidManifest.xml"), Path.Combine(app, "AndroidManifest.xml"));
            File.WriteAllText(Path.Combine(app, "settings.json"), edit(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "settings.json"))));
            return app;
        }

        public static T Resolve<T>() where T : class => Mvx.IoCProvider.Resolve<T>();

        public static List<MvxMessage> Published => ((MvxMessengerHub) Resolve<IMvxMessenger>()).Published;

        /// <summary>The next messages of a type that the trigger leads to, once as many as asked for have come.</summary>
        public static async Task<List<T>> Await<T>(int count, Action trigger) where T : MvxMessage
        {
            var received = new List<T>();
            // RunContinuationsAsynchronously keeps the awaiting test from resuming inside the
            // subscriber callback while the lock is held.
            var done = new TaskCompletionSource(TaskCreationOptions.RunContinuationsAsynchronously);
            // Subscribing before the trigger catches messages published while the trigger runs;
            // the token is disposed on return, which ends the subscription.
            using var token = Resolve<IMvxMessenger>().Subscribe<T>(message => {
                // The lock guards the list, since messages may be delivered on several threads.
                lock (received) {
                    received.Add(message);
                    if (received.Count == count)
                        done.TrySetResult();
                }
            });
            trigger();
            // Fails with a TimeoutException if fewer than count messages arrive within 10 seconds.
            await done.Task.WaitAsync(TimeSpan.FromSeconds(10));
            return received;
        }

        public static async Task<T> Next<T>(Action trigger) where T : MvxMessage => (await Await<T>(1, trigger))[0];

        public static List<T> PublishedOf<T>() where T : MvxMessage
        {
            lock (Published)
                return Published.OfType<T>().ToList();
        }
    }
}
