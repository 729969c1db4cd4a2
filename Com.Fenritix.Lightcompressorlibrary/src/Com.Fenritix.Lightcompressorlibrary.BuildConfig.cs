/*
 * Exposes the Java BuildConfig class to .NET. Three compile-time constants mirror its Java fields.
 * A static JniPeerMembers table ties the managed type to the JNI class, and both the handle
 * properties and the constructor reach the Java side through that table. An instance either wraps
 * an existing Java object through the internal constructor or creates a new one through the public
 * constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable CS1591

namespace Com.Fenritix.Lightcompressorlibrary
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.fenritix.lightcompressorlibrary']/class[@name='BuildConfig']"
	[global::Android.Runtime.Register ("com/fenritix/lightcompressorlibrary/BuildConfig", DoNotGenerateAcw=true)]
	public sealed partial class BuildConfig : global::Java.Lang.Object
	{
		/// <summary>
		/// JNI class handle for the Java BuildConfig class, read from the shared _members table
		/// rather than stored in this class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Microsoft.Portability", "CA1416:Validate platform compatibility", Justification = "Unavoidable 'ObsoletedOSPlatformAttribute' warning. See https://github.com/xamarin/xamarin-android/issues/6552 for more information.")]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Hands the base class the static member table, so member lookups for this peer go
			// through the entry keyed by this class's JNI name.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Microsoft.Portability", "CA1416:Validate platform compatibility", Justification = "Unavoidable 'ObsoletedOSPlatformAttribute' warning. See https://github.com/xamarin/xamarin-android/issues/6552 for more information.")]
		protected override IntPtr ThresholdClass {
			// Together with ThresholdType, tells the base class which Java class and which managed
			// type this binding stands for; both values come from _members.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Microsoft.Portability", "CA1416:Validate platform compatibility", Justification = "Unavoidable 'ObsoletedOSPlatformAttribute' warning. See https://github.com/xamarin/xamarin-android/issues/6552 for more information.")]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.fenritix.lightcompressorlibrary']/class[@name='BuildConfig']/field[@name='BUILD_TYPE']"
		[Register ("BUILD_TYPE")]
		public const string BuildType = (string) "release";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.fenritix.lightcompressorlibrary']/class[@name='BuildConfig']/field[@name='DEBUG']"
		[Register ("DEBUG")]
		public const bool Debug = (bool) false;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.fenritix.lightcompressorlibrary']/class[@name='BuildConfig']/field[@name='LIBRARY_PACKAGE_NAME']"
		[Register ("LIBRARY_PACKAGE_NAME")]
		public const string LibraryPackageName = (string) "com.fenritix.lightcompressorlibrary";

		/// <summary>
		/// Single per-type table keyed by the JNI name
		/// com/fenritix/lightcompressorlibrary/BuildConfig; the handle properties and the
		/// constructor all go through it, so the name must match the Java class exactly.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Microsoft.Portability", "CA1416:Validate platform compatibility", Justification = "Unavoidable 'ObsoletedOSPlatformAttribute' warning. See https://github.com/xamarin/xamarin-android/issues/6552 for more information.")]
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/fenritix/lightcompressorlibrary/BuildConfig", typeof (BuildConfig));

		/// <summary>
		/// Wraps an existing Java object; transfer decides whether this peer takes over the given
		/// JNI reference or leaves it with the caller.
		/// </summary>
		internal BuildConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}


		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fenritix.lightcompressorlibrary']/class[@name='BuildConfig']/constructor[@name='BuildConfig' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Microsoft.Portability", "CA1416:Validate platform compatibility", Justification = "Unavoidable 'ObsoletedOSPlatformAttribute' warning. See https://github.com/xamarin/xamarin-android/issues/6552 for more information.")]
		public unsafe BuildConfig ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor ran with IntPtr.Zero, so a non-zero handle here means a Java
			// object is already bound to this peer, and creating a second one would orphan it.
			if (Handle != IntPtr.Zero)
				return;

			// Starts the Java no-argument constructor for the runtime type, which may be a
			// subclass; "()V" is the JNI signature for no parameters and a void return.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// Binds the new local reference to this peer before FinishCreateInstance, which needs
			// the handle in order to complete construction on this instance.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

	}
}
