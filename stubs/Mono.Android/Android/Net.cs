// Stand-in for android.net.Uri: a parsed URI string (scheme and path).
using System;
using Android.Runtime;

namespace Android.Net
{
    [Register("android/net/Uri", DoNotGenerateAcw = true)]
    public sealed class Uri : Java.Lang.Object, Android.OS.IParcelable
    {
        readonly string text;

        Uri(string text)
        {
            this.text = text;
            int colon = text.IndexOf(':');
            string rest = text;
            if (colon > 0 && text.IndexOf('/') is int slash && (slash < 0 || colon < slash)) {
                Scheme = text.Substring(0, colon);
                rest = text.Substring(colon + 1);
            }
            if (rest.StartsWith("//", StringComparison.Ordinal)) {
                int end = rest.IndexOf('/', 2);
                rest = end < 0 ? "" : rest.Substring(end);
            }
            // The query and fragment stay in Path here, while Android's getPath stops before any ?
            // or #.
            Path = System.Uri.UnescapeDataString(rest);
        }

        public string? Scheme { get; }
        public string? Path { get; }

        public static Uri Parse(string uriString) => new Uri(uriString);
        public static Uri FromFile(Java.IO.File file) => new Uri("file://" + file.AbsolutePath);
        public override string ToString() => text;
    }
}
