/*
 * Implements the core's services. AppEnvironment reads settings.json once, when it is constructed.
 * MediaUploadService takes the backend address from it on each upload, and AnalyticsService takes
 * the analytics switch from it. UploadStatusService tracks uploads in progress by file path under
 * a lock. AnalyticsService routes each public call to an abstract hook that a subclass supplies.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Microsoft.Extensions.Logging;
using MvvmCross.Plugin.ResourceLoader;
using ServiceApp.Core.Interfaces;
using ServiceApp.Core.Models;
using ServiceApp.Core.Resources;

namespace ServiceApp.Core.Services
{
    /// <summary>
    /// The settings of settings.json, an asset that ships with the core.
    /// </summary>
    public class AppEnvironment : IAppEnvironment
    {
        public AppEnvironment(IMvxResourceLoader resourceLoader)
        {
            // Parse throws on invalid JSON. GetProperty throws KeyNotFoundException for a missing
            // key, so all six keys must be present. GetBoolean throws if a flag is not a JSON
            // boolean.
            var settings = JsonDocument.Parse(resourceLoader.GetTextResource("settings.json")).RootElement;
            // nameof makes each key the property's own name, so renaming a property changes the
            // key it reads.
            NyrisApiKey = settings.GetProperty(nameof(NyrisApiKey)).GetString();
            AppCenterKey = settings.GetProperty(nameof(AppCenterKey)).GetString();
            IsCrashReportingEnabled = settings.GetProperty(nameof(IsCrashReportingEnabled)).GetBoolean();
            IsAnalyticsEnabled = settings.GetProperty(nameof(IsAnalyticsEnabled)).GetBoolean();
            IgnoreInvalidCertificate = settings.GetProperty(nameof(IgnoreInvalidCertificate)).GetBoolean();
            BackendAddress = settings.GetProperty(nameof(BackendAddress)).GetString();
        }

        public string NyrisApiKey { get; }
        public string AppCenterKey { get; }
        public bool IsCrashReportingEnabled { get; }
        public bool IsAnalyticsEnabled { get; }
        public bool IgnoreInvalidCertificate { get; }
        public string BackendAddress { get; }
    }

    public class FileSystem : IFileSystem
    {
        public void DeleteFile(string filePath)
        {
            if (File.Exists(filePath))
            {
                File.Delete(filePath);
            }
        }
    }

    /// <summary>
    /// Sends a media file to the backend: POST api/servicecalls/{callId}/media, the file as multipart form data.
    /// </summary>
    public class MediaUploadService : IMediaUploadService
    {
        private readonly IAppEnvironment appEnvironment;

        public MediaUploadService(IAppEnvironment appEnvironment)
        {
            this.appEnvironment = appEnvironment;
        }

        public async Task UploadMedia(ServiceCallMedia media)
        {
            // new Uri throws unless BackendAddress is absolute. The relative path below resolves
            // against it: a base whose last segment has no trailing slash loses that segment, and
            // only a trailing slash keeps it.
            using var client = new HttpClient { BaseAddress = new Uri(appEnvironment.BackendAddress) };
            using var file = File.OpenRead(media.FilePath);
            // The form part is named file and carries the file name, for example 42_front.jpg. The
            // stream stays open through the post because the usings end with the method.
            using var content = new MultipartFormDataContent { { new StreamContent(file), "file", Path.GetFileName(media.FilePath) } };
            // CallId is the file-name text before the first underscore, so 42_front.jpg posts to
            // api/servicecalls/42/media; a name without an underscore yields the whole name.
            // Escaping stops odd characters in the id from changing the path.
            var response = await client.PostAsync($"api/servicecalls/{Uri.EscapeDataString(media.CallId)}/media", content);
            // Throws HttpRequestException on a non-success status, so callers see a failed upload
            // as an exception.
            response.EnsureSuccessStatusCode();
        }
    }

    /// <summary>
    /// Which media files are being uploaded.
    /// </summary>
    public class UploadStatusService : IUploadStatusService
    {
        /// <summary>
        /// Holds file paths rather than media objects, and also serves as the lock for all three
        /// methods.
        /// </summary>
        private readonly HashSet<string> pending = new HashSet<string>();

        public void MarkMediaUploadAsPending(ServiceCallMedia media)
        {
            lock (pending)
            {
                pending.Add(media.FilePath);
            }
        }

        public void MarkMediaUploadAsNotPending(ServiceCallMedia media)
        {
            lock (pending)
            {
                pending.Remove(media.FilePath);
            }
        }

        public bool IsPending(ServiceCallMedia media)
        {
            lock (pending)
            {
                return pending.Contains(media.FilePath);
            }
        }
    }

    /// <summary>
    /// Tells the user that a visual-assistance session has started for a service call.
    /// </summary>
    public class VisualAssistanceLaunchService : IVisualAssistanceLaunchService
    {
        public void ShowNotification(string serviceCallId)
        {
            UserDialogs.Instance.Alert(string.Format(AppResources.visual_assistance_started, serviceCallId), AppResources.visual_assistance_title, AppResources.alert_option_ok);
        }
    }

    public static class AnalyticsConstants
    {
        public static class UserProperties
        {
            public const string MachineCount = "machine_count";
            public const string MachineFilterEnabled = "machine_filter_enabled";
        }
    }

    /// <summary>
    /// The analytics that the core calls; a platform service records them through the hooks.
    /// Collection stays off when the settings disable analytics.
    /// </summary>
    public abstract class AnalyticsService : IAnalyticsService
    {
        private readonly ILogger logger;
        private readonly IAppEnvironment appEnvironment;

        protected AnalyticsService(ILoggerFactory loggerFactory, IAppEnvironment appEnvironment)
        {
            logger = loggerFactory.CreateLogger(GetType().Name);
            this.appEnvironment = appEnvironment;
            // Configure runs from the base constructor, before any subclass constructor body, so
            // an override can rely only on state set by field initializers.
            Configure(appEnvironment.IsAnalyticsEnabled);
        }

        /// <summary>
        /// Passing true still leaves collection off when the settings disable analytics; passing
        /// false always turns it off.
        /// </summary>
        public void SetCollectionEnabled(bool enabled) => Configure(enabled && appEnvironment.IsAnalyticsEnabled);

        public void LogEvent(string eventName, IDictionary<string, string> parameters = null)
        {
            // Only the event name is logged, not the parameters; the ConsoleLogger above drops
            // Debug entries.
            logger.LogDebug("Analytics event {EventName}", eventName);
            Log(eventName, parameters);
        }

        public void SetUserId(string userId) => SetUserIdProperty(userId);

        public void SetMachineCount(int count) => SetMachineCountUserProperty(count);

        public void SetMachineFilterEnabled(bool enabled) => SetMachineFilterEnabledUserProperty(enabled);

        protected abstract void Configure(bool enabled);
        protected abstract void Log(string eventName, IDictionary<string, string> parameters);
        protected abstract void SetUserIdProperty(string userId);
        protected abstract void SetMachineCountUserProperty(int count);
        protected abstract void SetMachineFilterEnabledUserProperty(bool enabled);
    }
}
