// Stand-in for the Java VM behind Mono.Android's JNI layer. A handle is a key into one in-process
// table of "Java objects": instances of the Java-side replacement classes (java/), framework
// stand-ins (a Java.Lang.Object subclass is its own Java object), managed peers registered under
// a mono/... name, strings, arrays and classes. A JNI member id ("name.(args)ret") is dispatched by
// reflection to the member with that Java name whose parameters fit the signature.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using Java.Interop;

namespace Android.Runtime
{
    internal static class JavaVM
    {
        static readonly object Gate = new object();
        static readonly Dictionary<IntPtr, object?> Objects = new Dictionary<IntPtr, object?>();
        static readonly Dictionary<object, IntPtr> Handles = new Dictionary<object, IntPtr>(ReferenceEqualityComparer.Instance);
        static readonly ConditionalWeakTable<object, IJavaPeerable> Peers = new ConditionalWeakTable<object, IJavaPeerable>();
        static readonly ConditionalWeakTable<object, Dictionary<Type, object>> Proxies = new ConditionalWeakTable<object, Dictionary<Type, object>>();
        static readonly Dictionary<(Type, string, bool), JMethod> Methods = new Dictionary<(Type, string, bool), JMethod>();
        static Dictionary<string, Type>? classes;
        static long next = 0x1000;

        sealed class JMethod
        {
            public JMethod(MethodBase method, bool managed) { Method = method; Managed = managed; Parameters = method.GetParameters(); }
            public MethodBase Method { get; }
            public bool Managed { get; }
            public ParameterInfo[] Parameters { get; }
        }

        /// <summary>The handle of a Java object, adding it to the table the first time.</summary>
        public static IntPtr Handle(object? value)
        {
            if (value == null)
                return IntPtr.Zero;
            if (value is JavaProxy proxy)
                return Handle(proxy.Target);
            if (value is IJavaObject peer && peer.Handle != IntPtr.Zero)
                return peer.Handle;
            // Each object keeps one handle while it is in the table, so handles can be compared
            // for identity here; in JNI, two references to one object may differ and need
            // IsSameObject.
            lock (Gate) {
                if (Handles.TryGetValue(value, out var handle))
                    return handle;
                handle = new IntPtr(++next);
                Objects[handle] = value;
                Handles[value] = handle;
                return handle;
            }
        }

        /// <summary>A handle whose Java object is the managed peer that binds it next (mono/... classes).</summary>
        public static IntPtr Reserve()
        {
            lock (Gate) {
                var handle = new IntPtr(++next);
                Objects[handle] = null;
                return handle;
            }
        }

        public static object? Resolve(IntPtr handle)
        {
            if (handle == IntPtr.Zero)
                return null;
            lock (Gate) {
                if (Objects.TryGetValue(handle, out var value))
                    return value;
            }
            throw new ArgumentException($"JNI ERROR: invalid reference 0x{handle.ToInt64():x}");
        }

        /// <summary>Drops a string or array reference; objects keep their handle for their peers.</summary>
        public static void Release(IntPtr handle)
        {
            // Only strings and arrays leave the table; JNI DeleteLocalRef frees a local reference
            // to any object.
            lock (Gate) {
                if (Objects.TryGetValue(handle, out var value) && (value is string || value is Array)) {
                    Objects.Remove(handle);
                    Handles.Remove(value);
                }
            }
        }

        public static void Bind(IntPtr handle, IJavaPeerable peer)
        {
            lock (Gate) {
                if (!Objects.TryGetValue(handle, out var value))
                    throw new ArgumentException($"JNI ERROR: invalid reference 0x{handle.ToInt64():x}");
                if (value == null) {
                    Objects[handle] = value = peer;
                    Handles[peer] = handle;
                }
                Peers.AddOrUpdate(value, peer);
            }
        }

        /// <summary>Makes an object its own Java object (a framework stand-in or a managed subclass); its handle.</summary>
        public static IntPtr Register(IJavaPeerable self)
        {
            var handle = Handle(self);
            Bind(handle, self);
            return handle;
        }

        public static IJavaPeerable? PeerOf(object value) => Peers.TryGetValue(value, out var peer) ? peer : null;

        public static Type FindClass(string name)
        {
            lock (Gate) {
                if (classes == null) {
                    classes = new Dictionary<string, Type>();
                    foreach (var type in typeof(JavaVM).Assembly.GetTypes())
                        if (JavaName(type) is string java)
                            classes.TryAdd(java, type);
                }
                if (classes.TryGetValue(name, out var found))
                    return found;
                foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies()) {
                    Type?[] types;
                    try { types = assembly.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types; }
                    foreach (var type in types)
                        if (type != null && type.GetCustomAttribute<RegisterAttribute>(false)?.Name == name)
                            return classes[name] = type;
                }
            }
            throw new Java.Lang.ClassNotFoundException(name.Replace('/', '.'));
        }

        /// <summary>The Java name of a class: its [Register] name, or the full name of a Java-side class.</summary>
        public static string? JavaName(Type type)
        {
            var register = type.GetCustomAttribute<RegisterAttribute>(false);
            if (register != null)
                return register.Name;
            var ns = type.Namespace;
            if (type.Assembly == typeof(JavaVM).Assembly && !string.IsNullOrEmpty(ns) && char.IsLower(ns[0]) && !type.IsDefined(typeof(CompilerGeneratedAttribute)))
                return type.FullName!.Replace('.', '/').Replace('+', '$');
            return null;
        }

        public static string Descriptor(Type type)
        {
            if (type == typeof(void)) return "V";
            if (type == typeof(bool)) return "Z";
            if (type == typeof(byte) || type == typeof(sbyte)) return "B";
            if (type == typeof(char)) return "C";
            if (type == typeof(short)) return "S";
            if (type == typeof(int)) return "I";
            if (type == typeof(long)) return "J";
            if (type == typeof(float)) return "F";
            if (type == typeof(double)) return "D";
            if (type.IsArray) return "[" + Descriptor(type.GetElementType()!);
            if (type == typeof(string)) return "Ljava/lang/String;";
            if (type == typeof(object)) return "Ljava/lang/Object;";
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(IList<>)) return "Ljava/util/List;";
            return "L" + (JavaName(type) ?? type.FullName) + ";";
        }

        static string Arguments(MethodBase method) => "(" + string.Concat(method.GetParameters().Select(p => Descriptor(p.ParameterType))) + ")";

        /// <summary>The argument descriptors of a JNI signature such as "(I[BLjava/lang/String;)V".</summary>
        public static List<string> ParseArguments(string signature)
        {
            var result = new List<string>();
            for (int i = 1; signature[i] != ')';) {
                int start = i;
                while (signature[i] == '[') i++;
                i = signature[i] == 'L' ? signature.IndexOf(';', i) + 1 : i + 1;
                result.Add(signature.Substring(start, i - start));
            }
            return result;
        }

        static string ClrName(string java) => java switch {
            "equals" => "Equals", "hashCode" => "GetHashCode", "toString" => "ToString", _ => java,
        };

        static JMethod FindMethod(Type type, string name, string signature, bool isStatic)
        {
            var arguments = signature.Substring(0, signature.IndexOf(')') + 1);
            var key = (type, name + arguments, isStatic);
            lock (Gate)
                if (Methods.TryGetValue(key, out var cached))
                    return cached;
            MethodBase? found;
            bool managed = false;
            // Constructors and methods are matched on their argument descriptors alone, and the
            // cache key leaves out the return type too, whereas a JVM method id is looked up by
            // the full signature, return type included.
            if (name == "<init>") {
                found = type.GetConstructors().FirstOrDefault(c => Arguments(c) == arguments);
            } else {
                // Only public members are searched here; JNI GetMethodID also finds private and
                // protected methods.
                var flags = BindingFlags.Public | BindingFlags.FlattenHierarchy | (isStatic ? BindingFlags.Static : BindingFlags.Instance);
                found = type.GetMethods(flags).FirstOrDefault(m => m.Name == ClrName(name) && Arguments(m) == arguments);
                if (found == null && !isStatic) {
                    // A managed peer acting as the Java object: the member whose [Register] carries the name and signature.
                    found = type.GetInterfaces().SelectMany(i => i.GetMethods()).Concat(type.GetMethods())
                        .FirstOrDefault(m => m.GetCustomAttribute<RegisterAttribute>() is RegisterAttribute r && r.Name == name && r.Signature != null && r.Signature.StartsWith(arguments, StringComparison.Ordinal));
                    managed = found != null;
                }
            }
            if (found == null)
                throw new Java.Lang.NoSuchMethodError($"{JavaName(type) ?? type.FullName}.{name}{signature}");
            var method = new JMethod(found, managed);
            lock (Gate)
                Methods[key] = method;
            return method;
        }

        /// <summary>Runs the Java member named by a JNI id ("name.(args)ret") on a Java object or class.</summary>
        public static unsafe object? Invoke(object? target, Type type, string id, JniArgumentValue* args)
        {
            int open = id.IndexOf('(');
            return Invoke(target, type, id.Substring(0, open - 1), id.Substring(open), args);
        }

        public static unsafe object? Invoke(object? target, Type type, string name, string signature, JniArgumentValue* args)
        {
            var method = FindMethod(type, name, signature, target == null);
            var descriptors = ParseArguments(signature);
            var values = new object?[descriptors.Count];
            for (int i = 0; i < values.Length; i++)
                values[i] = FromJni(args[i], descriptors[i], method.Parameters[i].ParameterType, method.Managed);
            return Run(method.Method, target, values);
        }

        static object? Run(MethodBase method, object? target, object?[] values)
        {
            // An exception thrown by the member comes straight out as a managed exception, whereas
            // a JNI call returns with the exception pending for the caller to check.
            try {
                return method is ConstructorInfo ctor ? ctor.Invoke(values) : method.Invoke(target, values);
            } catch (TargetInvocationException e) when (e.InnerException != null) {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        static unsafe object? FromJni(JniArgumentValue value, string descriptor, Type type, bool managed)
        {
            switch (descriptor[0]) {
                case 'Z': return value.z != 0;
                case 'B': return Convert.ChangeType(unchecked((byte) value.b), type);
                case 'C': return value.c;
                case 'S': return value.s;
                case 'I': return value.i;
                case 'J': return value.j;
                case 'F': return value.f;
                case 'D': return value.d;
            }
            return managed ? ToManaged(value.l, type) : ToJava(Resolve(value.l), type);
        }

        /// <summary>What a managed parameter of the given type receives for a Java reference.</summary>
        public static object? ToManaged(IntPtr handle, Type type)
        {
            var value = Resolve(handle);
            if (value == null || value is string || value is Array)
                return value;
            return Java.Lang.Object.GetObject(handle, JniHandleOwnership.DoNotTransfer, type);
        }

        /// <summary>What a Java-side parameter of the given type receives for a Java object.</summary>
        public static object? ToJava(object? value, Type type)
        {
            if (value == null || type.IsInstanceOfType(value))
                return value;
            if (type.IsInterface)
                return Proxy(value, type);
            throw new Java.Lang.ClassCastException($"{JavaName(value.GetType()) ?? value.GetType().FullName} cannot be cast to {JavaName(type) ?? type.FullName}");
        }

        /// <summary>The Java-side view of a managed object through a Java interface that it implements by [Register].</summary>
        static object Proxy(object value, Type type)
        {
            lock (Gate) {
                var byType = Proxies.GetOrCreateValue(value);
                if (!byType.TryGetValue(type, out var proxy)) {
                    proxy = DispatchProxy.Create(type, typeof(JavaProxy));
                    ((JavaProxy) proxy).Target = value;
                    byType[type] = proxy;
                }
                return proxy;
            }
        }

        /// <summary>Calls a managed member through the Java name and signature that its [Register] carries.</summary>
        public static object? CallManaged(object target, MethodInfo javaMethod, object?[] args)
        {
            var signature = Arguments(javaMethod) + Descriptor(javaMethod.ReturnType);
            var method = FindMethod(target.GetType(), javaMethod.Name, signature, false);
            var values = new object?[args.Length];
            for (int i = 0; i < args.Length; i++) {
                var type = method.Parameters[i].ParameterType;
                values[i] = args[i] == null || args[i] is string || type.IsPrimitive ? args[i] : method.Managed ? ToManaged(Handle(args[i]), type) : ToJava(args[i], type);
            }
            var result = Run(method.Method, target, values);
            return result == null || javaMethod.ReturnType.IsPrimitive ? result : ToJava(Resolve(Handle(result)), javaMethod.ReturnType);
        }
    }

    /// <summary>A Java interface implemented by a managed object (a listener handed to Java-side code).</summary>
    public class JavaProxy : DispatchProxy
    {
        internal object Target { get; set; } = null!;

        protected override object? Invoke(MethodInfo? targetMethod, object?[]? args) =>
            JavaVM.CallManaged(Target, targetMethod!, args ?? Array.Empty<object?>());
    }
}
