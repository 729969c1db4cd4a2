/*
 * Declares the device-feature contracts that the core calls: contact picking, country code, camera
 * and media library, media upload, opening attachments and push registration. Most capture calls
 * return void, so their results can reach callers only by some other route.
 */
using System.Threading.Tasks;
using ServiceApp.Core.Models;
using Xamarin.Forms;

namespace ServiceApp.Core.DependencyService
{
    public interface IContactCapture
    {
        void ChooseContact();
    }

    public interface IDeviceInfo
    {
        string GetCountryCode();
    }

    public interface IMediaCapture
    {
        void TakePhoto(string fileName);
        void TakeVideo(string fileName);
        bool HasCamera();
        ImageSource CreateVideoThumbnail(string fileName);
        Task StorePhoto(string fileName, ImageSource source);
        void ShowLibrary(string[] fileNames);
        void ShowVideoLibrary(string fileName);
        void ShowErrorMessage(string errorMessage);
    }

    public interface IMediaUploader
    {
        /// <summary>
        /// Takes the same ServiceCallMedia as IMediaUploadService, but returns void rather than a
        /// Task.
        /// </summary>
        void UploadMedia(ServiceCallMedia media);
    }

    public interface IOpenAttachmentService
    {
        Task Open(string filePath);
    }

    public interface IPlatformPushService
    {
        Task RegisterForPushNotifications();
        Task UnregisterForPushNotifications();
        Task<string> GetCurrentToken();
    }
}
