/*
 * Exposes a Java singleton object to .NET by forwarding each property and method call over JNI to
 * the Java class registered under the same path. A static peer-members table resolves Java fields
 * and methods by name-plus-signature strings. Each wrapper packs its arguments into a stack array
 * of JNI values, makes a nonvirtual call on the Java instance, and wraps any returned object
 * reference as a managed peer. Callers reach the object through Instance, because the only
 * constructor is internal and adopts an existing handle. The nested WhenMappings type is a bare
 * peer with no callable members of its own.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Fenritix.Lightcompressorlibrary.Utils
{
	[global::Android.Runtime.Register ("com/fenritix/lightcompressorlibrary/utils/CompressorUtils", DoNotGenerateAcw=true)]
	public sealed partial class CompressorUtils : global::Java.Lang.Object
	{

		/// <summary>
		/// Shared by every member of the outer class. The string must match the Java class's JNI
		/// name exactly, because each lookup of INSTANCE and of the methods goes through this
		/// table. A wrong name or signature only shows up when that member is first used.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/fenritix/lightcompressorlibrary/utils/CompressorUtils", typeof (CompressorUtils));

		[Register ("INSTANCE")]
		public static global::Com.Fenritix.Lightcompressorlibrary.Utils.CompressorUtils Instance {
			get {
				// The Java static field INSTANCE is read on every access, and no managed copy is
				// kept here. The text after the dot is the field's JNI type. TransferLocalRef
				// hands the local reference from the field read to GetObject, so this getter does
				// not keep it.
				return global::Java.Lang.Object.GetObject<global::Com.Fenritix.Lightcompressorlibrary.Utils.CompressorUtils> (_members.StaticFields.GetObjectValue ("INSTANCE.Lcom/fenritix/lightcompressorlibrary/utils/CompressorUtils;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Raw JNI handle of the Java class itself, not of the singleton object, taken from the
		/// same peer-members table.
		/// </summary>
		internal static new nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Dictated by JNI/Java; must match JNI/Java exactly.")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Dictated by JNI/Java; must match JNI/Java exactly.")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override nint ThresholdClass {
			// Both thresholds report this type's own Java class and managed type to the
			// Java.Lang.Object base.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Dictated by JNI/Java; must match JNI/Java exactly.")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when an existing Java reference must be wrapped, as GetObject does in Instance. The
		/// transfer value says how this peer treats the passed reference.
		/// </summary>
		internal CompressorUtils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		public unsafe bool HasQTI {
			[Register ("hasQTI", "()Z", "")]
			get {
				// The key is the Java method name, a dot, and its JNI signature: no parameters,
				// returning Z (boolean).
				const string __id = "hasQTI.()Z";
					// The argument pointer is null because the parameter list is empty. The call
					// is nonvirtual, so the method defined on this exact Java class runs.
					var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
					return __rm;
			}
		}

		[Register ("findTrack", "(Landroid/media/MediaExtractor;Z)I", "")]
		public unsafe int FindTrack (global::Android.Media.MediaExtractor extractor, bool isVideo)
		{
			const string __id = "findTrack.(Landroid/media/MediaExtractor;Z)I";
			try {
				// One slot per Java parameter, in signature order. The stack memory lives only for
				// this call, so nothing escapes it.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null extractor is sent as a null JNI reference (IntPtr.Zero) instead of
				// throwing here. What happens next is up to the Java method.
				__args [0] = new JniArgumentValue ((extractor == null) ? IntPtr.Zero : ((global::Java.Lang.Object) extractor).Handle);
				__args [1] = new JniArgumentValue (isVideo);
				var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				// Keeps the managed extractor reachable until the Java call returns. Without this,
				// the collector could finalize the wrapper while its handle is still in the
				// argument array.
				global::System.GC.KeepAlive (extractor);
			}
		}

		[Register ("generateWidthAndHeight", "(DDZ)Lkotlin/Pair;", "")]
		public unsafe global::Kotlin.Pair GenerateWidthAndHeight (double width, double height, bool keepOriginalResolution)
		{
			const string __id = "generateWidthAndHeight.(DDZ)Lkotlin/Pair;";
			// Only primitives are passed, so there is no try/finally: no managed object needs to
			// stay alive across the call.
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (width);
			__args [1] = new JniArgumentValue (height);
			__args [2] = new JniArgumentValue (keepOriginalResolution);
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
			// The returned kotlin.Pair arrives as a local reference and is adopted as a managed
			// Kotlin.Pair. Its components are not read here, so their contents and types come from
			// the Java side.
			return global::Java.Lang.Object.GetObject<global::Kotlin.Pair> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register ("getBitrate", "(ILcom/fenritix/lightcompressorlibrary/VideoQuality;)I", "")]
		public unsafe int GetBitrate (int bitrate, global::Com.Fenritix.Lightcompressorlibrary.VideoQuality quality)
		{
			const string __id = "getBitrate.(ILcom/fenritix/lightcompressorlibrary/VideoQuality;)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (bitrate);
				// As with the other reference parameters, a null quality becomes a null Java
				// reference.
				__args [1] = new JniArgumentValue ((quality == null) ? IntPtr.Zero : ((global::Java.Lang.Object) quality).Handle);
				// The Java int result is returned unchanged. No range check is applied to bitrate
				// on this side.
				var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (quality);
			}
		}

		[Register ("prepareVideoHeight", "(Landroid/media/MediaMetadataRetriever;)D", "")]
		public unsafe double PrepareVideoHeight (global::Android.Media.MediaMetadataRetriever mediaMetadataRetriever)
		{
			const string __id = "prepareVideoHeight.(Landroid/media/MediaMetadataRetriever;)D";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((mediaMetadataRetriever == null) ? IntPtr.Zero : ((global::Java.Lang.Object) mediaMetadataRetriever).Handle);
				// Returns a double, matching the trailing D in the signature. The retriever is
				// only borrowed for the call and is not released here.
				var __rm = _members.InstanceMethods.InvokeNonvirtualDoubleMethod (__id, this, __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (mediaMetadataRetriever);
			}
		}

		[Register ("prepareVideoWidth", "(Landroid/media/MediaMetadataRetriever;)D", "")]
		public unsafe double PrepareVideoWidth (global::Android.Media.MediaMetadataRetriever mediaMetadataRetriever)
		{
			const string __id = "prepareVideoWidth.(Landroid/media/MediaMetadataRetriever;)D";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((mediaMetadataRetriever == null) ? IntPtr.Zero : ((global::Java.Lang.Object) mediaMetadataRetriever).Handle);
				// Same shape as PrepareVideoHeight, differing only in the Java method name, so the
				// same null and lifetime rules apply.
				var __rm = _members.InstanceMethods.InvokeNonvirtualDoubleMethod (__id, this, __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (mediaMetadataRetriever);
			}
		}

		[Register ("printException", "(Ljava/lang/Exception;)V", "")]
		public unsafe void PrintException (global::Java.Lang.Exception exception)
		{
			const string __id = "printException.(Ljava/lang/Exception;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The cast goes through Java.Lang.Throwable, the managed base that carries the JNI
				// handle for Java exceptions. A null exception is sent as a null reference.
				__args [0] = new JniArgumentValue ((exception == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable) exception).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (exception);
			}
		}

		[Register ("setOutputFileParameters", "(Landroid/media/MediaFormat;Landroid/media/MediaFormat;ILjava/lang/Integer;)V", "")]
		public unsafe void SetOutputFileParameters (global::Android.Media.MediaFormat inputFormat, global::Android.Media.MediaFormat outputFormat, int newBitrate, global::Java.Lang.Integer frameRate)
		{
			const string __id = "setOutputFileParameters.(Landroid/media/MediaFormat;Landroid/media/MediaFormat;ILjava/lang/Integer;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((inputFormat == null) ? IntPtr.Zero : ((global::Java.Lang.Object) inputFormat).Handle);
				__args [1] = new JniArgumentValue ((outputFormat == null) ? IntPtr.Zero : ((global::Java.Lang.Object) outputFormat).Handle);
				__args [2] = new JniArgumentValue (newBitrate);
				// frameRate is a boxed java.lang.Integer, so a null here reaches Java as null.
				// newBitrate, a primitive int, always carries a value.
				__args [3] = new JniArgumentValue ((frameRate == null) ? IntPtr.Zero : ((global::Java.Lang.Object) frameRate).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// All three reference arguments are kept alive until the call returns. newBitrate
				// is a plain int and needs no such guard.
				global::System.GC.KeepAlive (inputFormat);
				global::System.GC.KeepAlive (outputFormat);
				global::System.GC.KeepAlive (frameRate);
			}
		}

		[Register ("setUpMP4Movie", "(ILjava/io/File;)Lcom/fenritix/lightcompressorlibrary/video/Mp4Movie;", "")]
		public unsafe global::Com.Fenritix.Lightcompressorlibrary.Video.Mp4Movie SetUpMP4Movie (int rotation, global::Java.IO.File cacheFile)
		{
			const string __id = "setUpMP4Movie.(ILjava/io/File;)Lcom/fenritix/lightcompressorlibrary/video/Mp4Movie;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (rotation);
				__args [1] = new JniArgumentValue ((cacheFile == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cacheFile).Handle);
				// The result's JNI type is given by the signature after the closing parenthesis,
				// so it must match the Mp4Movie binding used below.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				// The returned local reference is handed to GetObject with TransferLocalRef, the
				// same ownership rule Instance uses.
				return global::Java.Lang.Object.GetObject<global::Com.Fenritix.Lightcompressorlibrary.Video.Mp4Movie> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (cacheFile);
			}
		}



		// Metadata.xml XPath class reference: path="/api/package[@name='com.fenritix.lightcompressorlibrary.utils']/class[@name='CompressorUtils.WhenMappings']"
		[Register ("com/fenritix/lightcompressorlibrary/utils/CompressorUtils$WhenMappings", DoNotGenerateAcw=true)]
		public sealed partial class WhenMappings : global::Java.Lang.Object {
			/// <summary>
			/// A separate table keyed by the nested Java class name, with a $ separator. Inside the
			/// nested class it hides the outer _members, so members here resolve against
			/// WhenMappings and not CompressorUtils.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/fenritix/lightcompressorlibrary/utils/CompressorUtils$WhenMappings", typeof (WhenMappings));

			internal static new nint class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Dictated by JNI/Java; must match JNI/Java exactly.")]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Dictated by JNI/Java; must match JNI/Java exactly.")]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			protected override nint ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Dictated by JNI/Java; must match JNI/Java exactly.")]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// The only way to create this peer is from an existing Java reference. With no other
			/// members, it serves only as a typed handle.
			/// </summary>
			internal WhenMappings (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}
	}
}
