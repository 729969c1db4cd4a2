// Stand-in for android.app: the application, whose context the app reaches through
// Application.Context.
using System;
using Android.Content;
using Android.Runtime;

namespace Android.App
{
    [Register("android/app/Application", DoNotGenerateAcw = true)]
    public class Application : Context
    {
        static Context? current;

        public Application() { current = this; }
        protected Application(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { current = this; }

        /// <summary>The running application's context.</summary>
        public static Context Context => current ??= new Application();
    }
}
