/*
 * Receives Firebase Cloud Messaging events as an unexported Android service. New tokens are
 * published to the app through the MvvmCross messenger. Data messages that carry a "Message" entry
 * become local notifications, built by PushHelper and posted on a channel named after the package.
 * The same class also serves as the badge count service: it reuses the channel setup before
 * PushHelper updates the badge.
 */
using Android.App;

using AndroidX.Core.App;

using Firebase.Messaging;

using MvvmCross;
using MvvmCross.Plugin.Messenger;

using ServiceApp.Core.Infrastructure.Messages;
using ServiceApp.Core.Interfaces;
using ServiceApp.Core.Models.Enums;
using ServiceApp.Droid.Helper;

using Application = Android.App.Application;

using Random = System.Random;

namespace ServiceApp.Droid.Services
{
    [Service(Exported = false)]
    [IntentFilter(new [] { "com.google.firebase.MESSAGING_EVENT" })]
    public class PushMessageReceiverService : FirebaseMessagingService, IBadgeCountService
    {
        public override void OnNewToken(string token)
        {
            // Null or empty tokens are ignored, so subscribers only ever receive a non-empty
            // token.
            if (string.IsNullOrEmpty(token)) { return; }
            var messenger = Mvx.IoCProvider.Resolve<IMvxMessenger>();
            var messageEvent = new DeviceTokenReceivedMessage(this, token,  PushMessageServiceType.Firebase);
            messenger.Publish(messageEvent);
        }

        public override void OnMessageReceived(RemoteMessage message)
        {
            // Messages without the PushHelper.MessageKey entry are dropped. The call id and
            // equipment number are optional and stay null when absent.
            if (!message.Data.TryGetValue(PushHelper.MessageKey, out var strMessage))
                return;
            message.Data.TryGetValue("ServiceCallId", out var serviceCallId);
            message.Data.TryGetValue("EquipmentNumber", out var equipmentNumber);

            // A missing or non-numeric "Badge" value gives 0. For example, "3" gives 3 and "abc"
            // gives 0.
            var badgeCount = message.Data.TryGetValue("Badge", out var strBadgeCount) && int.TryParse(strBadgeCount, out var iValue) ? iValue : 0;

            ShowNotification(strMessage, serviceCallId, equipmentNumber, badgeCount);
        }

        private static void ShowNotification(string message, string serviceCallId, string equipmentNumber, int badgeCount)
        {
            var packageName = Application.Context.PackageName;
            var manager = GetNotificationManager(packageName);
            var notificationBuilder = PushHelper.ShowNotification(message, serviceCallId, equipmentNumber, badgeCount);

            // Each post uses a fresh random id, so a new notification is added next to the earlier
            // ones instead of replacing them.
            manager.Notify(new Random().Next(), notificationBuilder.Build());
        }

        private static NotificationManager GetNotificationManager(string channelId)
        {
            var manager = (NotificationManager)Application.Context.GetSystemService(NotificationService);

            // Notification channels exist only from Android 8. On those versions the channel is
            // created with default importance and private lock-screen visibility the first time it
            // is missing.
            if (manager != null && Android.OS.Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.O)
            {
                var channel = manager.GetNotificationChannel(channelId);
                if (channel == null)
                {
                    channel = new NotificationChannel(channelId, "Service App", NotificationImportance.Default);
                    channel.LockscreenVisibility = NotificationVisibility.Private;
                    manager.CreateNotificationChannel(channel);
                }

                channel.SetShowBadge(true);
            }

            return manager;
        }

        // Setup registers this class as the IBadgeCountService singleton. Calling this method
        // makes sure the channel exists, then rewrites the badge number of the latest
        // notification.
        public void SetBadge(int count)
        {
            var packageName = Application.Context.PackageName;
            var manager = GetNotificationManager(packageName);
            PushHelper.SetBadge(manager, count);
        }
    }
}
