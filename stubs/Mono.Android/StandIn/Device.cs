// The device behind the Android stand-in: where the app's files are kept and what the system's
// content providers serve. Examples, tests and checks set it with the input they made.
using System.Collections.Generic;
using System.IO;

namespace Android.StandIn
{
    public static class Device
    {
        /// <summary>The app's data folder: files/, cache/ and external/ lie below it.</summary>
        public static string DataDirectory { get; set; } = Path.Combine(Path.GetTempPath(), "android-standin");

        /// <summary>The file behind each content:// Uri that a provider serves.</summary>
        public static Dictionary<string, string> ContentFiles { get; } = new Dictionary<string, string>();

        /// <summary>The toasts shown, in order.</summary>
        public static List<Android.Widget.Toast> Toasts { get; } = new List<Android.Widget.Toast>();

        /// <summary>The names of the device's media codecs.</summary>
        public static List<string> Codecs { get; } = new List<string> { "c2.android.avc.decoder", "c2.android.avc.encoder" };
    }
}
