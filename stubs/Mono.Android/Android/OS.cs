// Stand-in for android.os, android.provider, android.database and Android.Manifest: bundles,
// parcels, the build version (from the device seam), storage folder names, the media store's
// and the contacts provider's names, and cursors over a provider's rows.
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Android.OS
{
    public enum BuildVersionCodes { M = 23, N = 24, O = 26, P = 28, Q = 29, R = 30, S = 31, Tiramisu = 33 }

    public static class Build
    {
        public static class VERSION
        {
            public static BuildVersionCodes SdkInt => Android.StandIn.Device.SdkInt;
        }
    }

    public static class Environment
    {
        public static readonly string DirectoryMovies = "Movies";
    }

    [Register("android/os/Parcelable", "", "Android.OS.IParcelableInvoker")]
    public interface IParcelable : IJavaObject { }

    [Register("android/os/Bundle", DoNotGenerateAcw = true)]
    public sealed class Bundle : Java.Lang.Object
    {
        readonly Dictionary<string, object?> values = new Dictionary<string, object?>();

        public Bundle() { }
        /// <summary>
        /// The capacity is ignored here. On Android it only sizes the bundle's first map, so
        /// callers see no difference.
        /// </summary>
        public Bundle(int capacity) { }

        public int Size() => values.Count;
        public bool ContainsKey(string key) => values.ContainsKey(key);
        public IEnumerable<string> KeySet() => values.Keys;
        T? Get<T>(string key) => values.TryGetValue(key, out var value) && value is T t ? t : default;

        public void PutString(string key, string? value) => values[key] = value;
        public void PutInt(string key, int value) => values[key] = value;
        public void PutBoolean(string key, bool value) => values[key] = value;
        public void PutStringArray(string key, string[]? value) => values[key] = value;
        public void PutParcelable(string key, IParcelable? value) => values[key] = value;
        public string? GetString(string key) => Get<string>(key);
        public int GetInt(string key) => Get<int>(key);
        public bool GetBoolean(string key) => Get<bool>(key);
        public string[]? GetStringArray(string key) => Get<string[]>(key);
        public IParcelable? GetParcelable(string key) => Get<IParcelable>(key);
    }

    [Register("android/os/ParcelFileDescriptor", DoNotGenerateAcw = true)]
    public sealed class ParcelFileDescriptor : Java.Lang.Object
    {
        internal ParcelFileDescriptor(Java.IO.FileDescriptor fileDescriptor) { FileDescriptor = fileDescriptor; }
        public Java.IO.FileDescriptor FileDescriptor { get; }

        /// <summary>The descriptor only names its file here, so there is no handle to release.</summary>
        public void Close() { }
    }

    [Register("android/os/CancellationSignal", DoNotGenerateAcw = true)]
    public sealed class CancellationSignal : Java.Lang.Object { }
}

namespace Android
{
    public static class Manifest
    {
        public static class Permission
        {
            public const string Camera = "android.permission.CAMERA";
            public const string ReadExternalStorage = "android.permission.READ_EXTERNAL_STORAGE";
            public const string WriteExternalStorage = "android.permission.WRITE_EXTERNAL_STORAGE";
        }
    }
}

namespace Android.Provider
{
    public static class MediaStore
    {
        public const string ActionImageCapture = "android.media.action.IMAGE_CAPTURE";
        public const string ActionVideoCapture = "android.media.action.VIDEO_CAPTURE";
        public const string ExtraOutput = "output";
        public const string ExtraDurationLimit = "android.intent.extra.durationLimit";
        public const string ExtraVideoQuality = "android.intent.extra.videoQuality";
    }

    public static class ContactsContract
    {
        public static class Contacts
        {
            public static class InterfaceConsts
            {
                public const string DisplayName = "display_name";
            }
        }

        public static class CommonDataKinds
        {
            public static class Phone
            {
                public const string Number = "data1";
                public static Net.Uri ContentUri => Net.Uri.Parse("content://com.android.contacts/data/phones");
            }
        }
    }
}

namespace Android.Database
{
    [Register("android/database/Cursor", "", "Android.Database.ICursorInvoker")]
    public interface ICursor : IJavaObject
    {
        bool MoveToFirst();
        int GetColumnIndex(string columnName);
        string? GetString(int columnIndex);
    }

    /// <summary>A cursor over rows held in memory, with the given column names.</summary>
    [Register("android/database/MatrixCursor", DoNotGenerateAcw = true)]
    public class MatrixCursor : Java.Lang.Object, ICursor
    {
        readonly string[] columns;
        readonly List<object?[]> rows = new List<object?[]>();
        int position = -1;

        public MatrixCursor(string[] columnNames) { columns = columnNames; }

        /// <summary>
        /// Rows are added as given, with no length check. Android's MatrixCursor throws
        /// IllegalArgumentException when a row's length differs from the column count.
        /// </summary>
        public void AddRow(object?[] columnValues) => rows.Add(columnValues);
        public bool MoveToFirst() => (position = 0) < rows.Count;
        public int GetColumnIndex(string columnName) => Array.IndexOf(columns, columnName);
        /// <summary>
        /// Before MoveToFirst, or on an empty cursor, the list index throws
        /// ArgumentOutOfRangeException, where Android throws CursorIndexOutOfBoundsException.
        /// </summary>
        public string? GetString(int columnIndex) => rows[position][columnIndex]?.ToString();
    }
}
