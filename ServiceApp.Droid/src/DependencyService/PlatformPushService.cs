/*
 * Fetches the Firebase Cloud Messaging device token and announces it through the MvvmCross
 * messenger as a DeviceTokenReceivedMessage. The message is flagged false for registration and
 * true for unregistration. Registration waits up to ten seconds for the token; unregistration
 * publishes the current token first and then deletes it in the background. GetCurrentToken wraps
 * Firebase's Java task with OnSuccessListener so it can be awaited. Without Google Play services,
 * no registration message is published and GetCurrentToken returns an empty string.
 */
using System;
using System.Threading.Tasks;
using Firebase.Messaging;
using ServiceApp.Core.DependencyService;
using ServiceApp.Core.Infrastructure.Messages;
using ServiceApp.Core.Models.Enums;
using Microsoft.Extensions.Logging;
using MvvmCross.Plugin.Messenger;
using AndroidX.Core.App;
using AndroidX.Core.Content;
using Android.Gms.Extensions;
using System.Runtime.CompilerServices;

namespace ServiceApp.Droid.DependencyService
{
    public class PlatformPushService : IPlatformPushService
    {
        private readonly ILogger<PlatformPushService> logger;
        private readonly IMvxMessenger messenger;

        public PlatformPushService(ILogger<PlatformPushService> logger, IMvxMessenger messenger)
        {
            this.messenger = messenger;
            this.logger = logger;
        }

        public Task RegisterForPushNotifications()
        {
            // Without Play services, nothing is fetched or published.
            if (!CheckIfGooglePlayServicesAvailable())
            {
                return Task.CompletedTask;
            }

            try
            {
                // Blocks the calling thread for up to 10 seconds. A timeout is ignored and the
                // method still returns. Exceptions from the fetch arrive wrapped in an
                // AggregateException and are logged.
                Task.WaitAll(new Task[] { FetchFirebaseToken() }, 10 * 1000);
            }
            catch (Exception e)
            {
                logger.LogError(e, "Failed to fetch Firebase token");
            }
            return Task.CompletedTask;
        }

        public async Task UnregisterForPushNotifications()
        {
            var token = await GetCurrentToken();
            // Published before the deletion so that receivers get the token being retired.
            var deviceTokenReceivedMessage = new DeviceTokenReceivedMessage(this, token, PushMessageServiceType.FCM, true);
            messenger.Publish(deviceTokenReceivedMessage);

            // DeleteToken runs on a thread-pool thread. A null FirebaseMessaging instance makes
            // this a no-op.
            var deleteTokenTask = Task.Run(() =>
            {
                FirebaseMessaging.Instance?.DeleteToken();
            });

            // Failures of the delete are only logged, so a failed delete never throws to the caller.
            await deleteTokenTask.ContinueWith(t =>
            {
                if (t.IsFaulted)
                {
                    logger.LogError(t.Exception, "Failed to unregister for push notifications.");
                }
            });
        }

        private async Task FetchFirebaseToken()
        {
            var token = await GetCurrentToken();
            var deviceTokenReceivedMessage = new DeviceTokenReceivedMessage(this, token, PushMessageServiceType.FCM, false);
            messenger.Publish(deviceTokenReceivedMessage);
        }

        private static bool CheckIfGooglePlayServicesAvailable()
        {
            var context = Android.App.Application.Context;
            // 0 is the success result code. A null availability instance compares unequal and
            // reads as unavailable.
            return Android.Gms.Common.GoogleApiAvailabilityLight.Instance?.IsGooglePlayServicesAvailable(context) == 0;
        }

        public async Task<string> GetCurrentToken()
        {
            if (!CheckIfGooglePlayServicesAvailable())
            {
                return string.Empty;
            }

            // A missing FirebaseMessaging instance also yields an empty token.
            var task = FirebaseMessaging.Instance?.GetToken();
            if(task == null)
            {
                return string.Empty;
            }

            // A failed GetToken task fails this await with its exception.
            using(var listener = new OnSuccessListener())
            {
                // The same listener handles both outcomes, so Awaitable completes on either
                // success or failure.
                task.AddOnSuccessListener(listener);
                task.AddOnFailureListener(listener);
                return await listener.Awaitable;
            }
        }
    }
}
