// Stand-in for the Kotlin standard library and kotlinx.coroutines bindings that the compressor
// binding names: pairs, coroutine contexts, continuations and scopes.
using Android.Runtime;

namespace Kotlin
{
    [Register("kotlin/Pair", DoNotGenerateAcw = true)]
    public sealed class Pair : Java.Lang.Object
    {
        public Pair(Java.Lang.Object? first, Java.Lang.Object? second)
        {
            First = first;
            Second = second;
        }

        public Java.Lang.Object? First { get; }
        public Java.Lang.Object? Second { get; }
        public override string ToString() => $"({First}, {Second})";
    }
}

namespace Kotlin.Coroutines
{
    /// <summary>
    /// Declares no members, whereas Kotlin's CoroutineContext interface has get, fold, plus and
    /// minusKey.
    /// </summary>
    [Register("kotlin/coroutines/CoroutineContext", "", "Kotlin.Coroutines.ICoroutineContextInvoker")]
    public interface ICoroutineContext : IJavaObject { }

    /// <summary>
    /// Also empty, whereas Kotlin's Continuation has context and resumeWith.
    /// </summary>
    [Register("kotlin/coroutines/Continuation", "", "Kotlin.Coroutines.IContinuationInvoker")]
    public interface IContinuation : IJavaObject { }

    [Register("kotlin/coroutines/EmptyCoroutineContext", DoNotGenerateAcw = true)]
    public sealed class EmptyCoroutineContext : Java.Lang.Object, ICoroutineContext
    {
        EmptyCoroutineContext() { }
        public static EmptyCoroutineContext Instance { get; } = new EmptyCoroutineContext();
    }
}

namespace Kotlinx.Coroutines
{
    [Register("kotlinx/coroutines/CoroutineScope", "", "Kotlinx.Coroutines.ICoroutineScopeInvoker")]
    public interface ICoroutineScope : IJavaObject
    {
        Kotlin.Coroutines.ICoroutineContext CoroutineContext { get; }
    }
}
