using System;
using Android.App;
using Android.Runtime;
using MvvmCross.Core;
using MvvmCross.Platforms.Android.Core;

namespace ServiceApp.Droid
{
    /// <summary>
    /// The app's Android application: registers the MvvmCross setup that the (non-generic)
    /// MainActivity initialises.
    /// </summary>
    [Application]
    public class MainApplication : MvxAndroidApplication
    {
        public MainApplication(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            this.RegisterSetupType<Setup>();
        }
    }
}
