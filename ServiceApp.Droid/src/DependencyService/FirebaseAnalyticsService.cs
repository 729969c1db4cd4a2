/*
 * Overrides the protected hooks of the shared AnalyticsService base class and forwards each one to
 * the Firebase Analytics instance for the application context. Every override fetches that
 * instance anew and skips the call when it comes back null, so this class keeps no state of its
 * own. Event parameters become string entries in a Bundle. Numeric and boolean user properties are
 * sent as their ToString text, so a count of 3 is sent as "3" and true as "True".
 */
using Android.OS;

using Firebase.Analytics;

using Microsoft.Extensions.Logging;

using ServiceApp.Core.Interfaces;
using ServiceApp.Core.Models;
using ServiceApp.Core.Services;

using System.Collections.Generic;

using Application = Android.App.Application;

namespace ServiceApp.Droid.DependencyService
{
    public sealed class FirebaseAnalyticsService : AnalyticsService
    {
        public FirebaseAnalyticsService(ILoggerFactory loggerFactory, IAppEnvironment appEnvironment)
            : base(loggerFactory, appEnvironment)
        {
        }

        protected override void Configure(bool enabled)
        {
            var analytics = FirebaseAnalytics.GetInstance(Application.Context);
            analytics?.SetAnalyticsCollectionEnabled(enabled);
        }

        protected override void Log(string eventName, IDictionary<string, string> parameters)
        {
            // A null dictionary gives an empty bundle with capacity 0, so the event is still
            // logged, just without parameters.
            var bundle = new Bundle(parameters?.Count ?? 0);
            if (parameters != null)
            {
                foreach (var (key, value) in parameters)
                {
                    bundle.PutString(key, value);
                }
            }

            var analytics = FirebaseAnalytics.GetInstance(Application.Context);
            analytics?.LogEvent(eventName, bundle);
        }

        protected override void SetUserIdProperty(string userId)
        {
            var analytics = FirebaseAnalytics.GetInstance(Application.Context);
            analytics?.SetUserId(userId);
        }

        protected override void SetMachineCountUserProperty(int count)
        {
            var analytics = FirebaseAnalytics.GetInstance(Application.Context);
            analytics?.SetUserProperty(AnalyticsConstants.UserProperties.MachineCount, count.ToString());
        }

        protected override void SetMachineFilterEnabledUserProperty(bool enabled)
        {
            var analytics = FirebaseAnalytics.GetInstance(Application.Context);
            analytics?.SetUserProperty(AnalyticsConstants.UserProperties.MachineFilterEnabled, enabled.ToString());
        }
    }
}
