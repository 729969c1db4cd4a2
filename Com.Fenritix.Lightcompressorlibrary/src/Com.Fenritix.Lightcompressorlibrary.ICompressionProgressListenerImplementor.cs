/*
 * Implements ICompressionProgressListener as a Java-callable object. Each time Java calls one of
 * its methods, it raises OnProgressCancelledHandler or OnProgressChangedHandler with the stored
 * sender and new event data. If the matching handler is not set, the call does nothing.
 */
using System;
using Android.Runtime;

#pragma warning disable CS1591

namespace Com.Fenritix.Lightcompressorlibrary
{
	[global::Android.Runtime.Register ("mono/com/fenritix/lightcompressorlibrary/CompressionProgressListenerImplementor")]
	sealed class ICompressionProgressListenerImplementor : global::Java.Lang.Object, global::Com.Fenritix.Lightcompressorlibrary.ICompressionProgressListener {

		object sender;

		/// <summary>
		/// Instantiates the Java peer class
		/// mono/com/fenritix/lightcompressorlibrary/CompressionProgressListenerImplementor before
		/// recording the sender.
		/// </summary>
		public ICompressionProgressListenerImplementor (object sender) :
			base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/fenritix/lightcompressorlibrary/CompressionProgressListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");

			this.sender = sender;
		}

		public System.EventHandler<Com.Fenritix.Lightcompressorlibrary.ProgressCancelledEventArgs> OnProgressCancelledHandler;
		public System.EventHandler<Com.Fenritix.Lightcompressorlibrary.ProgressChangedEventArgs> OnProgressChangedHandler;

		#pragma warning disable 0169

		public void OnProgressCancelled (int index)
		{
			var __h = OnProgressCancelledHandler;
			if (__h != null)
				__h (sender, new Com.Fenritix.Lightcompressorlibrary.ProgressCancelledEventArgs (index));
		}

		public void OnProgressChanged (int index, float percent)
		{
			// Reading the field once into a local keeps the null check and the invocation on the
			// same delegate.
			var __h = OnProgressChangedHandler;
			if (__h != null)
				__h (sender, new Com.Fenritix.Lightcompressorlibrary.ProgressChangedEventArgs (index, percent));
		}

		internal static bool __IsEmpty (ICompressionProgressListenerImplementor value)
		{
			// True only when both handler fields are null.
			return value.OnProgressCancelledHandler == null && value.OnProgressChangedHandler == null;
		}
	}
}
