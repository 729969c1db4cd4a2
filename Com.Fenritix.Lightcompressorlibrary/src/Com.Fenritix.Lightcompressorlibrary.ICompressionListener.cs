/*
 * Declares the .NET view of the Java CompressionListener interface, whose five callbacks report
 * the start, progress, success, failure and cancellation of an item identified by an integer
 * index.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Fenritix.Lightcompressorlibrary {
    /// <summary>
    /// Maps this interface to the Java interface name and names the invoker type used to wrap Java
    /// objects that implement it.
    /// </summary>
    [global::Android.Runtime.Register ("com/fenritix/lightcompressorlibrary/CompressionListener", "", "Com.Fenritix.Lightcompressorlibrary.ICompressionListenerInvoker")]
    public interface ICompressionListener : IJavaObject, IDisposable, IJavaPeerable {
        [global::Android.Runtime.Register ("onCancelled", "(I)V", "GetOnCancelled_IHandler:Com.Fenritix.Lightcompressorlibrary.ICompressionListenerInvoker, AndroidLightCompressorBinding")]
        void OnCancelled (int index);

        /// <summary>
        /// The JNI signature (ILjava/lang/String;)V takes an int and a Java string and returns
        /// void.
        /// </summary>
        [global::Android.Runtime.Register ("onFailure", "(ILjava/lang/String;)V", "GetOnFailure_ILjava_lang_String_Handler:Com.Fenritix.Lightcompressorlibrary.ICompressionListenerInvoker, AndroidLightCompressorBinding")]
        void OnFailure (int index, string? failureMessage);

        [global::Android.Runtime.Register ("onProgress", "(IF)V", "GetOnProgress_IFHandler:Com.Fenritix.Lightcompressorlibrary.ICompressionListenerInvoker, AndroidLightCompressorBinding")]
        void OnProgress (int index, float percent);

        [global::Android.Runtime.Register ("onStart", "(I)V", "GetOnStart_IHandler:Com.Fenritix.Lightcompressorlibrary.ICompressionListenerInvoker, AndroidLightCompressorBinding")]
        void OnStart (int index);

        /// <summary>
        /// (IJLjava/lang/String;)V takes an int, a long (J) and a string; the third argument names
        /// the connector method on the invoker in the AndroidLightCompressorBinding assembly.
        /// </summary>
        [global::Android.Runtime.Register ("onSuccess", "(IJLjava/lang/String;)V", "GetOnSuccess_IJLjava_lang_String_Handler:Com.Fenritix.Lightcompressorlibrary.ICompressionListenerInvoker, AndroidLightCompressorBinding")]
        void OnSuccess (int index, long size, string? path);

    }
}
