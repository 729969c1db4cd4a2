using System;
using MvvmCross.Plugin.Messenger;
using ServiceApp.Core.Models.Enums;
using Xamarin.Forms;

namespace ServiceApp.Core.Infrastructure.Messages
{
    /// <summary>
    /// Asks the app to open a service call, for example after a push notification was tapped.
    /// </summary>
    public class OpenCallMessage : MvxMessage
    {
        public OpenCallMessage(object sender, string serviceCallId) : base(sender)
        {
            ServiceCallId = serviceCallId;
        }

        public string ServiceCallId { get; }
    }

    /// <summary>
    /// The visual search has finished; its results are in the searcher service.
    /// </summary>
    public class ScanFinishedMessage : MvxMessage
    {
        public ScanFinishedMessage(object sender) : base(sender)
        {
        }
    }

    /// <summary>
    /// A photo or video was taken or picked, or why none was.
    /// </summary>
    public class MediaSelectedMessage : MvxMessage
    {
        public MediaSelectedMessage(object sender, MediaType mediaType, string filePath, ImageSource source) : base(sender)
        {
            MediaType = mediaType;
            FilePath = filePath;
            Source = source;
        }

        public MediaSelectedMessage(object sender, MediaSelectedError error) : base(sender)
        {
            Error = error;
        }

        public MediaSelectedMessage(object sender, MediaSelectedError error, Exception exception) : this(sender, error)
        {
            Exception = exception;
        }

        public MediaType MediaType { get; }
        public string FilePath { get; }
        public ImageSource Source { get; }
        public MediaSelectedError? Error { get; }
        public Exception Exception { get; }
    }

    public class DeviceTokenReceivedMessage : MvxMessage
    {
        public DeviceTokenReceivedMessage(object sender, string token, PushMessageServiceType serviceType, bool isUnregistering = false) : base(sender)
        {
            Token = token;
            ServiceType = serviceType;
            IsUnregistering = isUnregistering;
        }

        public string Token { get; }
        public PushMessageServiceType ServiceType { get; }
        public bool IsUnregistering { get; }
    }

    /// <summary>
    /// An upload of a service call's media has ended, whether or not it succeeded.
    /// </summary>
    public class MediaUploadedMessage : MvxMessage
    {
        public MediaUploadedMessage(object sender, string callId) : base(sender)
        {
            CallId = callId;
        }

        public string CallId { get; }
    }

    /// <summary>
    /// The user picked a contact.
    /// </summary>
    public class ContactSelectedMessage : MvxMessage
    {
        public ContactSelectedMessage(object sender, string name, string phoneNumber) : base(sender)
        {
            Name = name;
            PhoneNumber = phoneNumber;
        }

        public string Name { get; }
        public string PhoneNumber { get; }
    }
}

namespace ServiceApp.Core.Infrastructure.Hints
{
    /// <summary>
    /// The app was started from a push notification of a service call.
    /// </summary>
    public class OpenedPushHint
    {
        public OpenedPushHint(string serviceCallId)
        {
            ServiceCallId = serviceCallId;
        }

        public string ServiceCallId { get; }
    }
}
