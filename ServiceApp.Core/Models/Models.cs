using System;
using System.IO;

namespace ServiceApp.Core.Models
{
    public class CategoryScore
    {
        public string Category { get; set; }
        public float Score { get; set; }
    }

    public class OffersScore
    {
        public string MatNo { get; set; }
        public float Score { get; set; }
    }

    /// <summary>
    /// A photo or video of a service call. Its file is named "{callId}_{name}.{extension}", so the
    /// call that it belongs to is read back from its path.
    /// </summary>
    public class ServiceCallMedia
    {
        public ServiceCallMedia(string filePath)
        {
            FilePath = filePath;
        }

        public string FilePath { get; }

        public string CallId => Path.GetFileName(FilePath).Split('_')[0];
    }
}

namespace ServiceApp.Core.Models.Enums
{
    public enum MediaSelectedError
    {
        Cancelled,
        GenericException,
        ErrorDuringProcess,
        CompressionFailed,
    }

    public enum MediaType
    {
        Image,
        Video,
    }

    public enum PushMessageServiceType
    {
        Firebase,
        FCM,
    }
}

namespace ServiceApp.Core.Models.Attributes
{
    /// <summary>
    /// On a view model: once it is shown, the pages of the named view model leave the navigation stack.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RemoveFromNavigationStackAttribute : Attribute
    {
        public RemoveFromNavigationStackAttribute(Type viewModelType)
        {
            ViewModelType = viewModelType;
        }

        public Type ViewModelType { get; }
    }
}
