// Stand-in for Mono.Android's JNI layer (Android.Runtime, Java.Interop): the names and signatures
// that the generated bindings call, running on the in-process object table of JavaVM.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Java.Interop;

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Event, AllowMultiple = false, Inherited = false)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name) { Name = name; }
        public RegisterAttribute(string name, string signature, string connector) : this(name) { Signature = signature; Connector = connector; }
        public string Name { get; }
        public string? Signature { get; set; }
        public string? Connector { get; set; }
        public bool DoNotGenerateAcw { get; set; }
    }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute { }

    public enum JniHandleOwnership { DoNotTransfer = 0, TransferLocalRef = 1, TransferGlobalRef = 2 }

    public interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }

    [StructLayout(LayoutKind.Explicit)]
    public struct JValue
    {
        [FieldOffset(0)] JniArgumentValue value;
        public JValue(bool value) { this.value = new JniArgumentValue(value); }
        public JValue(int value) { this.value = new JniArgumentValue(value); }
        public JValue(long value) { this.value = new JniArgumentValue(value); }
        public JValue(float value) { this.value = new JniArgumentValue(value); }
        public JValue(double value) { this.value = new JniArgumentValue(value); }
        public JValue(IntPtr value) { this.value = new JniArgumentValue(value); }
        public JValue(IJavaObject? value) { this.value = new JniArgumentValue(value?.Handle ?? IntPtr.Zero); }
    }

    public class XAPeerMembers : JniPeerMembers
    {
        public XAPeerMembers(string jniPeerTypeName, Type managedPeerType) : base(jniPeerTypeName, managedPeerType) { }
    }

    public static class JNINativeWrapper
    {
        /// <summary>
        /// Returns the delegate unchanged; Mono.Android wraps it in a handler that catches managed
        /// exceptions raised in the callback.
        /// </summary>
        public static Delegate CreateDelegate(Delegate dlg) => dlg;
    }

    public class JavaList<T>
    {
        /// <summary>
        /// The handle is that of a copy held as a managed List&lt;T&gt;, not a Java ArrayList as
        /// Mono.Android creates.
        /// </summary>
        public static IntPtr ToLocalJniHandle(IList<T>? items) => items == null ? IntPtr.Zero : JavaVM.Handle(new List<T>(items));
    }

    public static unsafe class JNIEnv
    {
        /// <summary>
        /// Both arguments are ignored and nothing is created: the reserved handle waits for the
        /// managed peer to bind it, and FinishCreateInstance does nothing. In Mono.Android, these
        /// two calls create and construct an instance of the named Java class.
        /// </summary>
        public static IntPtr StartCreateInstance(string jniClassName, string signature) => JavaVM.Reserve();
        public static void FinishCreateInstance(IntPtr instance, string signature) { }
        public static IntPtr NewString(string? text) => JavaVM.Handle(text);
        /// <summary>
        /// Returns the same handle rather than a new global reference, and DeleteGlobalRef frees
        /// nothing.
        /// </summary>
        public static IntPtr NewGlobalRef(IntPtr handle) => handle;
        public static void DeleteGlobalRef(IntPtr handle) { }
        /// <summary>
        /// Frees only string and array handles; JNI frees a local reference to any object.
        /// </summary>
        public static void DeleteLocalRef(IntPtr handle) => JavaVM.Release(handle);
        public static IntPtr ToLocalJniHandle(IJavaObject? value) => value?.Handle ?? IntPtr.Zero;

        public static string? GetString(IntPtr handle, JniHandleOwnership transfer)
        {
            var text = (string?) JavaVM.Resolve(handle);
            if (transfer != JniHandleOwnership.DoNotTransfer)
                JavaVM.Release(handle);
            return text;
        }

        public static IntPtr NewArray<T>(T[]? array) => array == null ? IntPtr.Zero : JavaVM.Handle(array.Clone());
        public static void CopyArray<T>(IntPtr source, T[] destination) => Array.Copy((Array) JavaVM.Resolve(source)!, destination, destination.Length);
        public static void CopyArray<T>(T[] source, IntPtr destination) => Array.Copy(source, (Array) JavaVM.Resolve(destination)!, source.Length);

        public static Array? GetArray(IntPtr handle, JniHandleOwnership transfer, Type elementType)
        {
            var source = (Array?) JavaVM.Resolve(handle);
            if (transfer != JniHandleOwnership.DoNotTransfer)
                JavaVM.Release(handle);
            if (source == null)
                return null;
            var result = Array.CreateInstance(elementType, source.Length);
            for (int i = 0; i < source.Length; i++)
                result.SetValue(elementType.IsPrimitive ? source.GetValue(i) : JavaVM.ToManaged(JavaVM.Handle(source.GetValue(i)), elementType), i);
            return result;
        }

        public static bool IsInstanceOf(IntPtr handle, IntPtr classHandle)
        {
            var value = JavaVM.Resolve(handle);
            var type = ((Java.Lang.Class) JavaVM.Resolve(classHandle)!).Type;
            // A null reference gives false here, whereas JNI IsInstanceOf reports true for null.
            if (value == null || type.IsInstanceOfType(value))
                return value != null;
            var name = JavaVM.JavaName(type);
            return value.GetType().GetInterfaces().Prepend(value.GetType()).Any(t => JavaVM.JavaName(t) == name);
        }

        public static IntPtr GetObjectClass(IntPtr handle) => Java.Lang.Class.FromType(JavaVM.Resolve(handle)!.GetType()).Handle;
        public static string? GetClassNameFromInstance(IntPtr handle) => Java.Lang.Class.FromType(JavaVM.Resolve(handle)!.GetType()).Name;
        /// <summary>
        /// The class handle is ignored and no lookup happens here: the id is the handle of the
        /// interned "name.signature" string. A missing method therefore fails only when it is
        /// called, not at GetMethodID as in JNI.
        /// </summary>
        public static IntPtr GetMethodID(IntPtr classHandle, string name, string signature) => JavaVM.Handle(string.Intern(name + "." + signature));

        static object? Call(IntPtr handle, IntPtr method, JValue* args)
        {
            var target = JavaVM.Resolve(handle)!;
            return JavaVM.Invoke(target, target.GetType(), (string) JavaVM.Resolve(method)!, (JniArgumentValue*) args);
        }

        public static void CallVoidMethod(IntPtr handle, IntPtr method, JValue* args) => Call(handle, method, args);
        public static bool CallBooleanMethod(IntPtr handle, IntPtr method, JValue* args) => (bool) Call(handle, method, args)!;
        public static int CallIntMethod(IntPtr handle, IntPtr method) => (int) Call(handle, method, null)!;
        public static IntPtr CallObjectMethod(IntPtr handle, IntPtr method) => JavaVM.Handle(Call(handle, method, null));
    }
}

namespace Java.Interop
{
    public interface IJavaPeerable
    {
        JniObjectReference PeerReference { get; }
    }

    public readonly struct JniObjectReference
    {
        public JniObjectReference(IntPtr handle) { Handle = handle; }
        public IntPtr Handle { get; }
    }

    [StructLayout(LayoutKind.Explicit)]
    public struct JniArgumentValue
    {
        [FieldOffset(0)] internal byte z;
        [FieldOffset(0)] internal sbyte b;
        [FieldOffset(0)] internal char c;
        [FieldOffset(0)] internal short s;
        [FieldOffset(0)] internal int i;
        [FieldOffset(0)] internal long j;
        [FieldOffset(0)] internal float f;
        [FieldOffset(0)] internal double d;
        [FieldOffset(0)] internal IntPtr l;

        public JniArgumentValue(bool value) { this = default; z = value ? (byte) 1 : (byte) 0; }
        public JniArgumentValue(sbyte value) { this = default; b = value; }
        public JniArgumentValue(char value) { this = default; c = value; }
        public JniArgumentValue(short value) { this = default; s = value; }
        public JniArgumentValue(int value) { this = default; i = value; }
        public JniArgumentValue(long value) { this = default; j = value; }
        public JniArgumentValue(float value) { this = default; f = value; }
        public JniArgumentValue(double value) { this = default; d = value; }
        public JniArgumentValue(IntPtr value) { this = default; l = value; }
        public JniArgumentValue(JniObjectReference value) { this = default; l = value.Handle; }
        public JniArgumentValue(IJavaPeerable? value) { this = default; l = value?.PeerReference.Handle ?? IntPtr.Zero; }
    }

    public sealed class JniType
    {
        internal JniType(Type type) { Type = type; }
        internal Type Type { get; }
        public JniObjectReference PeerReference => new JniObjectReference(Java.Lang.Class.FromType(Type).Handle);
    }

    /// <summary>The members of one Java class, found by JNI name when first used.</summary>
    public unsafe class JniPeerMembers
    {
        JniType? type;

        public JniPeerMembers(string jniPeerTypeName, Type managedPeerType)
        {
            JniPeerTypeName = jniPeerTypeName;
            ManagedPeerType = managedPeerType;
            InstanceMethods = new JniInstanceMethods(this);
            StaticMethods = new JniStaticMethods(this);
            StaticFields = new JniStaticFields(this);
        }

        public string JniPeerTypeName { get; }
        public Type ManagedPeerType { get; }
        public JniType JniPeerType => type ??= new JniType(Android.Runtime.JavaVM.FindClass(JniPeerTypeName));
        public JniInstanceMethods InstanceMethods { get; }
        public JniStaticMethods StaticMethods { get; }
        public JniStaticFields StaticFields { get; }

        static JniObjectReference Reference(object? value) => new JniObjectReference(Android.Runtime.JavaVM.Handle(value));

        public sealed class JniInstanceMethods
        {
            readonly JniPeerMembers members;
            internal JniInstanceMethods(JniPeerMembers members) { this.members = members; }

            object? Call(string id, IJavaPeerable self, JniArgumentValue* args)
            {
                var target = Android.Runtime.JavaVM.Resolve(self.PeerReference.Handle)!;
                return Android.Runtime.JavaVM.Invoke(target, target.GetType(), id, args);
            }

            /// <summary>
            /// declaringType is ignored and the constructor always runs here, leaving
            /// FinishCreateInstance empty. For a declaringType other than the peer type,
            /// Java.Interop only allocates here and runs the constructor in FinishCreateInstance.
            /// </summary>
            public JniObjectReference StartCreateInstance(string constructorSignature, Type declaringType, JniArgumentValue* parameters) =>
                Reference(Android.Runtime.JavaVM.Invoke(null, members.JniPeerType.Type, "<init>", constructorSignature, parameters));
            public void FinishCreateInstance(string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters) { }

            /// <summary>
            /// Virtual, abstract and nonvirtual calls all dispatch on the target's runtime type, so
            /// a nonvirtual call still reaches an override. JNI CallNonvirtual methods instead run
            /// the named class's implementation.
            /// </summary>
            public void InvokeVirtualVoidMethod(string id, IJavaPeerable self, JniArgumentValue* args) => Call(id, self, args);
            public void InvokeAbstractVoidMethod(string id, IJavaPeerable self, JniArgumentValue* args) => Call(id, self, args);
            public void InvokeNonvirtualVoidMethod(string id, IJavaPeerable self, JniArgumentValue* args) => Call(id, self, args);
            public bool InvokeNonvirtualBooleanMethod(string id, IJavaPeerable self, JniArgumentValue* args) => (bool) Call(id, self, args)!;
            public int InvokeNonvirtualInt32Method(string id, IJavaPeerable self, JniArgumentValue* args) => (int) Call(id, self, args)!;
            public long InvokeNonvirtualInt64Method(string id, IJavaPeerable self, JniArgumentValue* args) => (long) Call(id, self, args)!;
            public long InvokeAbstractInt64Method(string id, IJavaPeerable self, JniArgumentValue* args) => (long) Call(id, self, args)!;
            public double InvokeNonvirtualDoubleMethod(string id, IJavaPeerable self, JniArgumentValue* args) => (double) Call(id, self, args)!;
            public JniObjectReference InvokeNonvirtualObjectMethod(string id, IJavaPeerable self, JniArgumentValue* args) => Reference(Call(id, self, args));
            public JniObjectReference InvokeAbstractObjectMethod(string id, IJavaPeerable self, JniArgumentValue* args) => Reference(Call(id, self, args));
        }

        public sealed class JniStaticMethods
        {
            readonly JniPeerMembers members;
            internal JniStaticMethods(JniPeerMembers members) { this.members = members; }

            object? Call(string id, JniArgumentValue* args) => Android.Runtime.JavaVM.Invoke(null, members.JniPeerType.Type, id, args);

            public void InvokeVoidMethod(string id, JniArgumentValue* args) => Call(id, args);
            public int InvokeInt32Method(string id, JniArgumentValue* args) => (int) Call(id, args)!;
            public long InvokeInt64Method(string id, JniArgumentValue* args) => (long) Call(id, args)!;
            public float InvokeSingleMethod(string id, JniArgumentValue* args) => (float) Call(id, args)!;
            public JniObjectReference InvokeObjectMethod(string id, JniArgumentValue* args) => Reference(Call(id, args));
        }

        public sealed class JniStaticFields
        {
            readonly JniPeerMembers members;
            internal JniStaticFields(JniPeerMembers members) { this.members = members; }

            public JniObjectReference GetObjectValue(string id)
            {
                var name = id.Substring(0, id.IndexOf('.'));
                var type = members.JniPeerType.Type;
                var value = type.GetField(name)?.GetValue(null) ?? type.GetProperty(name)?.GetValue(null);
                return Reference(value);
            }
        }
    }

    public static class EventHelper
    {
        public static void AddEventHandler<TInterface, TImplementor>(ref WeakReference? implementor, Func<TImplementor> creator, Action<TInterface> setListener, Action<TImplementor> add)
            where TImplementor : Java.Lang.Object, TInterface
        {
            if (implementor?.Target is not TImplementor impl) {
                impl = creator();
                implementor = new WeakReference(impl, true);
                setListener(impl);
            }
            add(impl);
        }

        public static void RemoveEventHandler<TInterface, TImplementor>(ref WeakReference? implementor, Func<TImplementor, bool> empty, Action<TInterface> unsetListener, Action<TImplementor> remove)
            where TImplementor : Java.Lang.Object, TInterface
        {
            if (implementor?.Target is not TImplementor impl)
                return;
            remove(impl);
            if (empty(impl)) {
                implementor = null;
                unsetListener(impl);
            }
        }
    }

    public static class TypeManager
    {
        /// <summary>The stand-in makes each peer of the type that the binding asks for, so it keeps no package lookups.</summary>
        public static void RegisterPackages(string[] packages, Converter<string, Type?>[] lookups) { }

        public static string? LookupTypeMapping(string[] mappings, string javaType) =>
            mappings.Select(m => m.Split(':')).FirstOrDefault(m => m[0] == javaType)?[1];
    }
}
