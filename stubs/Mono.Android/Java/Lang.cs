// Stand-in for Mono.Android's java.lang bindings: the peer base class with handles and GetObject,
// boxed numbers, classes, strings and the Java exceptions that the project names.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
    [Register("java/lang/Object", DoNotGenerateAcw = true)]
    public class Object : IJavaObject, IJavaPeerable
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("java/lang/Object", typeof(Object));
        IntPtr handle;

        /// <summary>A framework stand-in or a managed subclass: the object is its own Java object.</summary>
        public Object()
        {
            handle = JavaVM.Register(this);
        }

        /// <summary>A peer of the Java object behind the handle.</summary>
        public Object(IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle != IntPtr.Zero)
                SetHandle(handle, transfer);
        }

        public IntPtr Handle => handle;
        public JniObjectReference PeerReference => new JniObjectReference(handle);
        public virtual JniPeerMembers JniPeerMembers => _members;
        protected virtual IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
        protected virtual Type ThresholdType => typeof(Object);

        /// <summary>
        /// The transfer mode is ignored, where Mono.Android uses it to take a global reference and
        /// release the handle it was given.
        /// </summary>
        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            handle = value;
            JavaVM.Bind(value, this);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Nothing is released on dispose, where Mono.Android drops the peer's Java reference.
        /// </summary>
        protected virtual void Dispose(bool disposing) { }

        /// <summary>The Java object behind a peer, when it is another object than the peer itself.</summary>
        object? JavaObject => handle != IntPtr.Zero && JavaVM.Resolve(handle) is object java && java != this ? java : null;

        public override string? ToString() => JavaObject is object java ? java.ToString() : base.ToString();
        public override bool Equals(object? obj) => JavaObject is object java ? obj is Object other && java.Equals(JavaVM.Resolve(other.handle)) : base.Equals(obj);
        public override int GetHashCode() => JavaObject?.GetHashCode() ?? base.GetHashCode();

        public static T? GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject =>
            (T?) GetObject(handle, transfer, typeof(T));

        public static T? GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject =>
            GetObject<T>(handle, transfer);

        /// <summary>The peer already bound to the Java object, else a new peer of the type (its Invoker for an interface).</summary>
        public static IJavaObject? GetObject(IntPtr handle, JniHandleOwnership transfer, Type? type)
        {
            if (handle == IntPtr.Zero)
                return null;
            type ??= typeof(Object);
            var value = JavaVM.Resolve(handle);
            if (value != null && JavaVM.PeerOf(value) is IJavaObject peer && type.IsInstanceOfType(peer))
                return peer;
            if (value is IJavaObject self && type.IsInstanceOfType(self))
                return self;
            var concrete = type.IsInterface || type.IsAbstract ? type.Assembly.GetType(type.FullName + "Invoker", true)! : type;
            return (IJavaObject) Activator.CreateInstance(concrete, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { handle, JniHandleOwnership.DoNotTransfer }, null)!;
        }
    }

    [Register("java/lang/Enum", DoNotGenerateAcw = true)]
    public abstract class Enum : Object
    {
        protected Enum() { }
        protected Enum(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    [Register("java/lang/Class", DoNotGenerateAcw = true)]
    public sealed class Class : Object
    {
        static readonly Dictionary<Type, Class> Classes = new Dictionary<Type, Class>();

        Class(Type type) { Type = type; }

        internal Type Type { get; }
        public string Name => (JavaVM.JavaName(Type) ?? Type.FullName!).Replace('/', '.');

        public static Class FromType(Type type)
        {
            lock (Classes) {
                if (!Classes.TryGetValue(type, out var found))
                    Classes[type] = found = new Class(type);
                return found;
            }
        }

        public override string ToString() => "class " + Name;
    }

    [Register("java/lang/String", DoNotGenerateAcw = true)]
    public sealed class String : Object
    {
        readonly string value;
        public String(string value) { this.value = value; }
        public override string ToString() => value;
    }

    [Register("java/lang/Number", DoNotGenerateAcw = true)]
    public abstract class Number : Object { }

    [Register("java/lang/Integer", DoNotGenerateAcw = true)]
    public sealed class Integer : Number
    {
        readonly int value;
        public Integer(int value) { this.value = value; }
        /// <summary>
        /// A new Integer is made on every call, where Java caches values from -128 to 127, so
        /// reference comparisons differ; Equals compares values.
        /// </summary>
        public static Integer ValueOf(int value) => new Integer(value);
        public int IntValue() => value;
        public override bool Equals(object? obj) => obj is Integer other && other.value == value;
        public override int GetHashCode() => value;
        public override string ToString() => value.ToString(CultureInfo.InvariantCulture);
    }

    [Register("java/lang/Double", DoNotGenerateAcw = true)]
    public sealed class Double : Number
    {
        readonly double value;
        public Double(double value) { this.value = value; }
        public static Double ValueOf(double value) => new Double(value);
        public double DoubleValue() => value;
        public override bool Equals(object? obj) => obj is Double other && BitConverter.DoubleToInt64Bits(other.value) == BitConverter.DoubleToInt64Bits(value);
        public override int GetHashCode()
        {
            long bits = BitConverter.DoubleToInt64Bits(value);
            return (int) (bits ^ (bits >>> 32));
        }
        /// <summary>
        /// This matches Java's Double.toString only in part. Whole numbers below 1e7 print with one
        /// decimal as in Java, so 3 gives 3.0. But 1e7 prints as 10000000 and 0.0001 as 0.0001,
        /// where Java gives 1.0E7 and 1.0E-4.
        /// </summary>
        public override string ToString() => value == Math.Floor(value) && Math.Abs(value) < 1e7 ? value.ToString("0.0", CultureInfo.InvariantCulture) : value.ToString("R", CultureInfo.InvariantCulture);
    }

    [Register("java/lang/Throwable", DoNotGenerateAcw = true)]
    public class Throwable : System.Exception, IJavaObject, IJavaPeerable
    {
        public Throwable() : this(null) { }

        public Throwable(string? message) : base(message)
        {
            Handle = JavaVM.Register(this);
        }

        public IntPtr Handle { get; }
        public JniObjectReference PeerReference => new JniObjectReference(Handle);
        public void Dispose() { }
    }

    [Register("java/lang/Exception", DoNotGenerateAcw = true)]
    public class Exception : Throwable
    {
        public Exception() { }
        public Exception(string? message) : base(message) { }
    }

    [Register("java/lang/RuntimeException", DoNotGenerateAcw = true)]
    public class RuntimeException : Exception
    {
        public RuntimeException(string? message) : base(message) { }
    }

    [Register("java/lang/IllegalArgumentException", DoNotGenerateAcw = true)]
    public class IllegalArgumentException : RuntimeException
    {
        public IllegalArgumentException(string? message) : base(message) { }
    }

    [Register("java/lang/NullPointerException", DoNotGenerateAcw = true)]
    public class NullPointerException : RuntimeException
    {
        public NullPointerException(string? message) : base(message) { }
    }

    [Register("java/lang/ClassCastException", DoNotGenerateAcw = true)]
    public class ClassCastException : RuntimeException
    {
        public ClassCastException(string? message) : base(message) { }
    }

    [Register("java/lang/ClassNotFoundException", DoNotGenerateAcw = true)]
    public class ClassNotFoundException : Exception
    {
        public ClassNotFoundException(string? message) : base(message) { }
    }

    [Register("java/lang/NoSuchMethodError", DoNotGenerateAcw = true)]
    public class NoSuchMethodError : Throwable
    {
        public NoSuchMethodError(string? message) : base(message) { }
    }
}

namespace Java.Lang.Annotation
{
    [Register("java/lang/annotation/Annotation", "", "Java.Lang.Annotation.IAnnotationInvoker")]
    public interface IAnnotation : IJavaObject
    {
        [Register("annotationType", "()Ljava/lang/Class;", "GetAnnotationTypeHandler:Java.Lang.Annotation.IAnnotationInvoker, Mono.Android")]
        Class AnnotationType();

        [Register("equals", "(Ljava/lang/Object;)Z", "GetEquals_Ljava_lang_Object_Handler:Java.Lang.Annotation.IAnnotationInvoker, Mono.Android")]
        bool Equals(Object? obj);

        [Register("hashCode", "()I", "GetGetHashCodeHandler:Java.Lang.Annotation.IAnnotationInvoker, Mono.Android")]
        int GetHashCode();

        [Register("toString", "()Ljava/lang/String;", "GetToStringHandler:Java.Lang.Annotation.IAnnotationInvoker, Mono.Android")]
        string ToString();
    }

    /// <summary>A Java annotation seen through IAnnotation: each member runs the Java object's own.</summary>
    [Register("java/lang/annotation/Annotation", DoNotGenerateAcw = true)]
    internal sealed class IAnnotationInvoker : Object, IAnnotation
    {
        public IAnnotationInvoker(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        object Java => JavaVM.Resolve(Handle)!;
        public Class AnnotationType() => Class.FromType(Java.GetType());
        public bool Equals(Object? obj) => Java.Equals(obj == null ? null : JavaVM.Resolve(obj.Handle));
        public new int GetHashCode() => Java.GetHashCode();
        public new string ToString() => Java.ToString()!;
    }
}
