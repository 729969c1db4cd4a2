/*
 * Declares the core's service contracts: analytics and badge count, a searcher whose result lists
 * and image path are read and written as properties, app settings, file deletion, media upload
 * with its pending tracking, and the visual-assistance notice.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using ServiceApp.Core.Models;

namespace ServiceApp.Core.Interfaces
{
    public interface IAnalyticsService
    {
        /// <summary>
        /// In AnalyticsService, passing true turns collection on only when the settings also enable
        /// analytics.
        /// </summary>
        void SetCollectionEnabled(bool enabled);
        void LogEvent(string eventName, IDictionary<string, string> parameters = null);
        void SetUserId(string userId);
        void SetMachineCount(int count);
        void SetMachineFilterEnabled(bool enabled);
    }

    public interface IBadgeCountService
    {
        void SetBadge(int count);
    }

    public interface INyrisSearcherService
    {
        IList<string> Offers { get; set; }
        IList<string> Categories { get; set; }
        IList<OffersScore> OffersScores { get; set; }
        IList<CategoryScore> CategoryScores { get; set; }
        string ImagePath { get; set; }

        void StartNyris(bool cropping);
        void ScoreFilter(float percent);
        void ScoreCategory(float percent);
    }

    /// <summary>
    /// The app's settings, read from the settings file that ships with the core.
    /// </summary>
    public interface IAppEnvironment
    {
        string NyrisApiKey { get; }
        string AppCenterKey { get; }
        bool IsCrashReportingEnabled { get; }
        bool IsAnalyticsEnabled { get; }
        bool IgnoreInvalidCertificate { get; }
        string BackendAddress { get; }
    }

    public interface IFileSystem
    {
        void DeleteFile(string filePath);
    }

    public interface IMediaUploadService
    {
        Task UploadMedia(ServiceCallMedia media);
    }

    public interface IUploadStatusService
    {
        /// <summary>
        /// UploadStatusService keys media by file path, so two ServiceCallMedia instances with the
        /// same path count as one upload.
        /// </summary>
        void MarkMediaUploadAsPending(ServiceCallMedia media);
        void MarkMediaUploadAsNotPending(ServiceCallMedia media);
        bool IsPending(ServiceCallMedia media);
    }

    public interface IVisualAssistanceLaunchService
    {
        void ShowNotification(string serviceCallId);
    }
}
