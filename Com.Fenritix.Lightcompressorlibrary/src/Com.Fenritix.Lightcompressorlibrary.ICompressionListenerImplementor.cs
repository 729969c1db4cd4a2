/*
 * Implements ICompressionListener as a Java-callable object that turns each Java callback into a
 * .NET event. Every callback builds the matching EventArgs and invokes the corresponding handler
 * field, passing the stored sender. Callbacks that arrive while their handler field is null are
 * dropped.
 */
using System;
using Android.Runtime;

#pragma warning disable CS1591

namespace Com.Fenritix.Lightcompressorlibrary
{
	[global::Android.Runtime.Register ("mono/com/fenritix/lightcompressorlibrary/CompressionListenerImplementor")]
	sealed class ICompressionListenerImplementor : global::Java.Lang.Object, global::Com.Fenritix.Lightcompressorlibrary.ICompressionListener {

		/// <summary>
		/// Object reported as the sender of every event raised by this listener.
		/// </summary>
		object sender;

		/// <summary>
		/// Creates the Java peer of class
		/// mono/com/fenritix/lightcompressorlibrary/CompressionListenerImplementor through its
		/// no-argument constructor; the handle must exist before FinishCreateInstance runs.
		/// </summary>
		public ICompressionListenerImplementor (object sender) :
			base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/fenritix/lightcompressorlibrary/CompressionListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");

			this.sender = sender;
		}

		public System.EventHandler<Com.Fenritix.Lightcompressorlibrary.CancelledEventArgs> OnCancelledHandler;
		public System.EventHandler<Com.Fenritix.Lightcompressorlibrary.FailureEventArgs> OnFailureHandler;
		public System.EventHandler<Com.Fenritix.Lightcompressorlibrary.ProgressEventArgs> OnProgressHandler;
		public System.EventHandler<Com.Fenritix.Lightcompressorlibrary.StartEventArgs> OnStartHandler;
		public System.EventHandler<Com.Fenritix.Lightcompressorlibrary.SuccessEventArgs> OnSuccessHandler;

		#pragma warning disable 0169

		public void OnCancelled (int index)
		{
			// Copying the delegate to a local first means a handler removed between the null check
			// and the call cannot cause a NullReferenceException; the other four callbacks follow
			// the same pattern.
			var __h = OnCancelledHandler;
			if (__h != null)
				__h (sender, new Com.Fenritix.Lightcompressorlibrary.CancelledEventArgs (index));
		}

		public void OnFailure (int index, string failureMessage)
		{
			var __h = OnFailureHandler;
			if (__h != null)
				__h (sender, new Com.Fenritix.Lightcompressorlibrary.FailureEventArgs (index, failureMessage));
		}

		public void OnProgress (int index, float percent)
		{
			var __h = OnProgressHandler;
			if (__h != null)
				__h (sender, new Com.Fenritix.Lightcompressorlibrary.ProgressEventArgs (index, percent));
		}

		public void OnStart (int index)
		{
			var __h = OnStartHandler;
			if (__h != null)
				__h (sender, new Com.Fenritix.Lightcompressorlibrary.StartEventArgs (index));
		}

		public void OnSuccess (int index, long size, string path)
		{
			var __h = OnSuccessHandler;
			if (__h != null)
				__h (sender, new Com.Fenritix.Lightcompressorlibrary.SuccessEventArgs (index, size, path));
		}

		/// <summary>
		/// True only when all five handler fields are null, for example once every subscriber has
		/// been removed.
		/// </summary>
		internal static bool __IsEmpty (ICompressionListenerImplementor value)
		{
			return value.OnCancelledHandler == null && value.OnFailureHandler == null && value.OnProgressHandler == null && value.OnStartHandler == null && value.OnSuccessHandler == null;
		}
	}
}
