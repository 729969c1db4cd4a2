// Stand-in for Mono.Android's java.io and java.nio bindings: files, file descriptors, byte buffers
// and writable channels.
using System;
using Android.Runtime;

namespace Java.IO
{
    [Register("java/io/File", DoNotGenerateAcw = true)]
    public class File : Java.Lang.Object
    {
        public File(string path) { Path = path; }
        public File(File parent, string child) : this(System.IO.Path.Combine(parent.Path, child)) { }
        public File(string parent, string child) : this(System.IO.Path.Combine(parent, child)) { }

        public string Path { get; }
        /// <summary>
        /// GetFullPath also resolves "." and ".." segments, which Java's getAbsolutePath keeps.
        /// </summary>
        public string AbsolutePath => System.IO.Path.GetFullPath(Path);

        public bool Exists() => System.IO.File.Exists(Path) || System.IO.Directory.Exists(Path);
        public bool IsFile => System.IO.File.Exists(Path);
        public long Length() => IsFile ? new System.IO.FileInfo(Path).Length : 0;

        public bool Mkdirs()
        {
            if (Exists())
                return false;
            System.IO.Directory.CreateDirectory(Path);
            return true;
        }

        public bool Delete()
        {
            // Only files are deleted here. java.io.File.delete also removes an empty directory and
            // returns true for it.
            if (!IsFile)
                return false;
            System.IO.File.Delete(Path);
            return true;
        }

        public override string ToString() => Path;
    }

    [Register("java/io/FileDescriptor", DoNotGenerateAcw = true)]
    public sealed class FileDescriptor : Java.Lang.Object
    {
        internal FileDescriptor(string path) { Path = path; }
        internal string Path { get; }
    }

    [Register("java/io/IOException", DoNotGenerateAcw = true)]
    public class IOException : Java.Lang.Exception
    {
        public IOException(string? message) : base(message) { }
    }

    [Register("java/io/FileNotFoundException", DoNotGenerateAcw = true)]
    public class FileNotFoundException : IOException
    {
        public FileNotFoundException(string? message) : base(message) { }
    }
}

namespace Java.Nio
{
    [Register("java/nio/ByteBuffer", DoNotGenerateAcw = true)]
    public sealed class ByteBuffer : Java.Lang.Object
    {
        readonly byte[] data;
        int position;

        ByteBuffer(byte[] data) { this.data = data; }

        public static ByteBuffer Wrap(byte[] array) => new ByteBuffer(array);
        public int Remaining() => data.Length - position;

        public ByteBuffer Get(byte[] dst)
        {
            if (dst.Length > Remaining())
                throw new BufferUnderflowException();
            Array.Copy(data, position, dst, 0, dst.Length);
            position += dst.Length;
            return this;
        }
    }

    [Register("java/nio/BufferUnderflowException", DoNotGenerateAcw = true)]
    public class BufferUnderflowException : Java.Lang.RuntimeException
    {
        public BufferUnderflowException() : base(null) { }
    }
}

namespace Java.Nio.Channels
{
    [Register("java/nio/channels/WritableByteChannel", "", "Java.Nio.Channels.IWritableByteChannelInvoker")]
    public interface IWritableByteChannel : IJavaObject
    {
        [Register("write", "(Ljava/nio/ByteBuffer;)I", "")]
        int Write(Java.Nio.ByteBuffer? src);
    }
}
