/*
 * Declares the .NET view of the Java CompressionProgressListener interface, with one callback for
 * a progress change and one for a cancellation, each keyed by an integer index.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Fenritix.Lightcompressorlibrary {
    [global::Android.Runtime.Register ("com/fenritix/lightcompressorlibrary/CompressionProgressListener", "", "Com.Fenritix.Lightcompressorlibrary.ICompressionProgressListenerInvoker")]
    public interface ICompressionProgressListener : IJavaObject, IDisposable, IJavaPeerable {
        [global::Android.Runtime.Register ("onProgressCancelled", "(I)V", "GetOnProgressCancelled_IHandler:Com.Fenritix.Lightcompressorlibrary.ICompressionProgressListenerInvoker, AndroidLightCompressorBinding")]
        void OnProgressCancelled (int index);

        /// <summary>
        /// (IF)V takes an int index and a float percent and returns void; the third argument names
        /// the invoker's connector method.
        /// </summary>
        [global::Android.Runtime.Register ("onProgressChanged", "(IF)V", "GetOnProgressChanged_IFHandler:Com.Fenritix.Lightcompressorlibrary.ICompressionProgressListenerInvoker, AndroidLightCompressorBinding")]
        void OnProgressChanged (int index, float percent);

    }
}
