/*
 * Wraps a Java camera view class that extends the Android View type, so its instances can be used
 * from C# wherever a View is expected. It binds no Java members of its own, only the peer
 * plumbing, and all of it reads the one _members table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Caltatec.Camera {

	// Metadata.xml XPath class reference: path="/api/package[@name='io.caltatec.camera']/class[@name='BaseCameraView']"
	[global::Android.Runtime.Register ("io/caltatec/camera/BaseCameraView", DoNotGenerateAcw=true)]
	public class BaseCameraView : global::Android.Views.View {

		/// <summary>
		/// Binds this wrapper to the Java class path; the threshold and peer-member overrides below
		/// read it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/caltatec/camera/BaseCameraView", typeof (BaseCameraView));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// This is the Java class handle, which lets the base View machinery tell this class
			// apart from Java subclasses.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The protected constructor lets subclasses wrap an existing Java reference; transfer
		/// decides ownership.
		/// </summary>
		protected BaseCameraView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	}
}
