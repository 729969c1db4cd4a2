/*
 * Builds local notifications for incoming push messages and updates the badge number of the latest
 * one shown. ShowNotification returns a configured builder whose tap opens MainActivity with the
 * service call id as an extra; the caller builds and posts it. On Android 8 and later the builder
 * uses the package name as its channel id, and the receiver service creates a notification channel
 * under that same id.
 */
using Android.App;
using Android.Content;
using Android.OS;
using AndroidX.Core.App;
using ServiceApp.Droid.Activities;
using System.Linq;

namespace ServiceApp.Droid.Helper
{
    public static class PushHelper
    {
        private const int ReceiverRequestCode = 54351786;
        public const string MessageKey = "Message";

        private static NotificationCompat.Builder GetNotificationBuilder()
        {
            var packageName = Application.Context.PackageName;

            var builder = Build.VERSION.SdkInt >= BuildVersionCodes.O
                ? new NotificationCompat.Builder(Application.Context, packageName)
                : new NotificationCompat.Builder(Application.Context);
            return builder;
        }

        public static NotificationCompat.Builder ShowNotification(string message, string serviceCallId,
            string equipmentNumber, int badgeCount)
        {
            var intent = new Intent(Application.Context, typeof(MainActivity));
            // ClearTop closes any activities above an existing MainActivity in its task instead of
            // stacking them.
            intent.AddFlags(ActivityFlags.ClearTop);
            if (!string.IsNullOrEmpty(serviceCallId))
            {
                intent.PutExtra("ServiceCallId", serviceCallId);
            }

            // Android 12 (API 31) requires a mutability flag, so Immutable is used there. Older
            // versions use OneShot, so the pending intent can be sent only once.
            var pendingIntentFlags = Build.VERSION.SdkInt >= BuildVersionCodes.S
                ? PendingIntentFlags.Immutable
                : PendingIntentFlags.OneShot;
            // Intents that differ only in their extras share a pending intent per request code, so
            // each service call gets its own code and its notification opens that call.
            var requestCode = ReceiverRequestCode + (serviceCallId?.GetHashCode() ?? 0);
            // With no service call id, the request code is ReceiverRequestCode itself. String hash
            // codes can be negative, so the sum may fall below that value.
            var pendingIntent = PendingIntent.GetActivity(Application.Context, requestCode, intent, pendingIntentFlags);
            var notification = GetNotificationBuilder()
                .SetContentIntent(pendingIntent)
                .SetSmallIcon(Resource.Mipmap.ic_launcher)
                .SetContentTitle("VALDANO Service App")
                .SetContentText(message)
                .SetNumber(badgeCount)
                .SetAutoCancel(true);
            // Notifications for the same equipment number share a group, so the system can bundle
            // them together.
            if (!string.IsNullOrEmpty(equipmentNumber))
            {
                notification.SetGroup(equipmentNumber);
            }

            return notification;
        }

        public static void SetBadge(NotificationManager manager, int count)
        {
            // GetActiveNotifications exists only from Android 6 (API 23), so older versions leave
            // the badge unchanged.
            if (Build.VERSION.SdkInt < BuildVersionCodes.M) { return; }

            // The last active notification is cloned, given the new count and reposted under its
            // own id, which replaces it rather than adding a new one. When no notification is
            // active, nothing happens.
            var notification = manager.GetActiveNotifications()?.LastOrDefault();
            var newNotification = notification?.Notification?.Clone();

            if (newNotification == null) { return; }

            newNotification.Number = count;
            manager.Notify(notification.Id, newNotification);
        }
    }
}
