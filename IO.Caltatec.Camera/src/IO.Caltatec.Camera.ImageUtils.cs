/*
 * Exposes the Java class io/caltatec/camera/ImageUtils and its nested Companion class to .NET by
 * forwarding each call through JNI. Static members of ImageUtils call Java static methods. The
 * Companion property reads the Java static field of that name and wraps it as a CompanionCls,
 * whose instance methods call the Java companion nonvirtually. Every method packs its arguments
 * into a stack-allocated JniArgumentValue array in the exact order of its JNI signature, turning
 * arrays and strings into Java local references first. In a finally block it copies arrays back,
 * frees those references and keeps managed arguments alive until the Java call has returned.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Caltatec.Camera {

	// Metadata.xml XPath class reference: path="/api/package[@name='io.caltatec.camera']/class[@name='ImageUtils']"
	[global::Android.Runtime.Register ("io/caltatec/camera/ImageUtils", DoNotGenerateAcw=true)]
	public class ImageUtils : global::Java.Lang.Object {
		// Metadata.xml XPath class reference: path="/api/package[@name='io.caltatec.camera']/class[@name='ImageUtils']/field[@name='Companion']"
		[Register ("Companion")]
		public static global::IO.Caltatec.Camera.ImageUtils.CompanionCls Companion {
			get {
				// The id is the field name, a dot, and its JNI type descriptor. Each get reads the
				// static field again through JNI and wraps the returned local reference, which
				// TransferLocalRef hands to the wrapper to release.
				const string __id = "Companion.Lio/caltatec/camera/ImageUtils$Companion;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// The trailing ! only silences the nullable warning; nothing at run time checks
				// that the Java field was set.
				return global::Java.Lang.Object.GetObject<global::IO.Caltatec.Camera.ImageUtils.CompanionCls> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Raw JNI handle of the Java class, taken from the same _members instance that every call
		/// in ImageUtils uses.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Binds the JNI name io/caltatec/camera/ImageUtils to this managed type. Every field read,
		/// constructor and static call in ImageUtils resolves its member through this object by a
		/// name-plus-signature string, so each such string must match the Java side exactly or the
		/// lookup fails at run time.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/caltatec/camera/ImageUtils", typeof (ImageUtils));

		/// <summary>
		/// Hands the base Java.Lang.Object the same member table, so the base class's JNI
		/// operations resolve against this Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The Java class and managed type reported here form the boundary the base
		/// Java.Lang.Object uses to tell this binding apart from managed subclasses of it.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Paired with ThresholdClass; both are read from _members, so they always name the same
		/// Java class and managed type.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object: the runtime calls this when it needs a managed peer for a
		/// Java reference, and transfer says whether the wrapper takes ownership of that reference.
		/// </summary>
		protected ImageUtils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.caltatec.camera']/class[@name='ImageUtils']/constructor[@name='ImageUtils' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ImageUtils () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A Java-side activation may already have bound a Java object to this peer before the
			// body runs; creating another one here would leave two Java objects for one managed
			// one.
			if (Handle != IntPtr.Zero)
				return;

			// Passing GetType() rather than typeof(ImageUtils) lets a managed subclass get an
			// instance of its own registered Java type. Start allocates the object, and the handle
			// must be set on this peer before FinishCreateInstance runs the ()V constructor on it.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.caltatec.camera']/class[@name='ImageUtils']/method[@name='convertYUV420ToARGB8888' and count(parameter)=10 and parameter[1][@type='byte[]'] and parameter[2][@type='byte[]'] and parameter[3][@type='byte[]'] and parameter[4][@type='int[]'] and parameter[5][@type='int'] and parameter[6][@type='int'] and parameter[7][@type='int'] and parameter[8][@type='int'] and parameter[9][@type='int'] and parameter[10][@type='boolean']]"
		[Register ("convertYUV420ToARGB8888", "([B[B[B[IIIIIIZ)V", "")]
		public static unsafe void ConvertYUV420ToARGB8888 (byte[] p0, byte[] p1, byte[] p2, int[] p3, int p4, int p5, int p6, int p7, int p8, bool p9)
		{
			// NewArray copies each managed array into a new Java array held as a local reference,
			// and a null array becomes a Java null. For an int[] of 307,200 elements this means
			// about 1.2 MB copied in here and again back in the finally block.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewArray (p0);
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewArray (p1);
			IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewArray (p2);
			IntPtr native_p3 = global::Android.Runtime.JNIEnv.NewArray (p3);
			try {
				// Slot order must follow the descriptor ([B[B[B[IIIIIIZ)V: three byte arrays, one
				// int array, five ints and a boolean, with p9 passed as a JNI boolean.
				JniArgumentValue* __args = stackalloc JniArgumentValue [10];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (native_p3);
				__args [4] = new JniArgumentValue (p4);
				__args [5] = new JniArgumentValue (p5);
				__args [6] = new JniArgumentValue (p6);
				__args [7] = new JniArgumentValue (p7);
				__args [8] = new JniArgumentValue (p8);
				__args [9] = new JniArgumentValue (p9);
				// Calls the Java static method. If it throws, the exception surfaces in .NET and
				// the finally block still runs.
				_members.StaticMethods.InvokeVoidMethod ("convertYUV420ToARGB8888.([B[B[B[IIIIIIZ)V", __args);
			} finally {
				// Copying back makes any change the Java code made to an array, including p3,
				// visible in the caller's managed array. The copy must come before DeleteLocalRef
				// frees the Java array. Null arguments skip both steps, since no Java array was
				// made for them.
				if (p0 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p0, p0);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
				if (p1 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p1, p1);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				}
				if (p2 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p2, p2);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
				}
				if (p3 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p3, p3);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p3);
				}
				// Keeps the managed arrays reachable until the copies back have finished.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
				GC.KeepAlive (p3);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.caltatec.camera']/class[@name='ImageUtils']/method[@name='getTransformationMatrix' and count(parameter)=6 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='boolean']]"
		[Register ("getTransformationMatrix", "(IIIIIZ)Landroid/graphics/Matrix;", "")]
		public static unsafe global::Android.Graphics.Matrix GetTransformationMatrix (int srcWidth, int srcHeight, int dstWidth, int dstHeight, int applyRotation, bool maintainAspectRatio)
		{
			// Slots follow the descriptor (IIIIIZ): srcWidth, srcHeight, dstWidth, dstHeight and
			// applyRotation as ints, then maintainAspectRatio as a JNI boolean.
			JniArgumentValue* __args = stackalloc JniArgumentValue [6];
			__args [0] = new JniArgumentValue (srcWidth);
			__args [1] = new JniArgumentValue (srcHeight);
			__args [2] = new JniArgumentValue (dstWidth);
			__args [3] = new JniArgumentValue (dstHeight);
			__args [4] = new JniArgumentValue (applyRotation);
			__args [5] = new JniArgumentValue (maintainAspectRatio);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("getTransformationMatrix.(IIIIIZ)Landroid/graphics/Matrix;", __args);
			// The returned local reference is wrapped as an Android.Graphics.Matrix that owns it;
			// the ! does not guard against a null result.
			return global::Java.Lang.Object.GetObject<global::Android.Graphics.Matrix> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.caltatec.camera']/class[@name='ImageUtils']/method[@name='stringFromJNI' and count(parameter)=0]"
		[Register ("stringFromJNI", "()Ljava/lang/String;", "")]
		public static unsafe string StringFromJNI ()
		{
			// With no arguments, the argument pointer passed is null.
			var __rm = _members.StaticMethods.InvokeObjectMethod ("stringFromJNI.()Ljava/lang/String;", null);
			// GetString copies the Java string into a .NET string and, under TransferLocalRef,
			// deletes the local reference.
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='io.caltatec.camera']/class[@name='ImageUtils.Companion']"
		[Register ("io/caltatec/camera/ImageUtils$Companion", DoNotGenerateAcw=true)]
		public sealed class CompanionCls : global::Java.Lang.Object {

			/// <summary>
			/// Class handle for ImageUtils$Companion, read from this nested class's own _members
			/// rather than the outer one.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Shadows the outer _members inside CompanionCls, so every call below resolves against
			/// io/caltatec/camera/ImageUtils$Companion.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("io/caltatec/camera/ImageUtils$Companion", typeof (CompanionCls));

			/// <summary>
			/// Gives the base Java.Lang.Object the companion's member table instead of the outer
			/// class's.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Internal only, so outside code gets an instance through ImageUtils.Companion, whose
			/// getter wraps the Java field by way of this constructor.
			/// </summary>
			internal CompanionCls (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='io.caltatec.camera']/class[@name='ImageUtils.Companion']/method[@name='compressAndTransformToBytes' and count(parameter)=1 and parameter[1][@type='android.graphics.Bitmap']]"
			[Register ("compressAndTransformToBytes", "(Landroid/graphics/Bitmap;)[B", "")]
			public unsafe byte[] CompressAndTransformToBytes (global::Android.Graphics.Bitmap? scaledDownImage)
			{
				// The Bitmap wrapper is passed by its JNI handle, or as a Java null when
				// scaledDownImage is null.
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (scaledDownImage);
					// Nonvirtual invocation fixes dispatch to the ImageUtils$Companion
					// implementation, which matches a sealed class that managed code cannot
					// override.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("compressAndTransformToBytes.(Landroid/graphics/Bitmap;)[B", this, __args);
					// GetArray copies the returned Java byte[] into a new managed array and
					// releases the local reference, so the caller owns an independent copy.
					return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
				} finally {
					// Keeps the Bitmap wrapper, and with it its Java reference, alive until the
					// call returns.
					GC.KeepAlive (scaledDownImage);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='io.caltatec.camera']/class[@name='ImageUtils.Companion']/method[@name='convertYUV420ToARGB8888' and count(parameter)=10 and parameter[1][@type='byte[]'] and parameter[2][@type='byte[]'] and parameter[3][@type='byte[]'] and parameter[4][@type='int[]'] and parameter[5][@type='int'] and parameter[6][@type='int'] and parameter[7][@type='int'] and parameter[8][@type='int'] and parameter[9][@type='int'] and parameter[10][@type='boolean']]"
			[Register ("convertYUV420ToARGB8888", "([B[B[B[IIIIIIZ)V", "")]
			public unsafe void ConvertYUV420ToARGB8888 (byte[] y, byte[] u, byte[] v, int[] output, int width, int height, int yRowStride, int uvRowStride, int uvPixelStride, bool halfSize)
			{
				// Same marshalling as the static ConvertYUV420ToARGB8888, but invoked on the
				// companion instance. All four arrays are copied into Java and back, so output
				// receives whatever the Java method wrote into it.
				IntPtr native_y = global::Android.Runtime.JNIEnv.NewArray (y);
				IntPtr native_u = global::Android.Runtime.JNIEnv.NewArray (u);
				IntPtr native_v = global::Android.Runtime.JNIEnv.NewArray (v);
				IntPtr native_output = global::Android.Runtime.JNIEnv.NewArray (output);
				try {
					// Slots follow ([B[B[B[IIIIIIZ)V. Width, height and the three strides are
					// plain ints, so passing them in the wrong order still compiles.
					JniArgumentValue* __args = stackalloc JniArgumentValue [10];
					__args [0] = new JniArgumentValue (native_y);
					__args [1] = new JniArgumentValue (native_u);
					__args [2] = new JniArgumentValue (native_v);
					__args [3] = new JniArgumentValue (native_output);
					__args [4] = new JniArgumentValue (width);
					__args [5] = new JniArgumentValue (height);
					__args [6] = new JniArgumentValue (yRowStride);
					__args [7] = new JniArgumentValue (uvRowStride);
					__args [8] = new JniArgumentValue (uvPixelStride);
					__args [9] = new JniArgumentValue (halfSize);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod ("convertYUV420ToARGB8888.([B[B[B[IIIIIIZ)V", this, __args);
				} finally {
					// Each array is copied back before its local reference is deleted; null arrays
					// went across as Java null and are skipped here.
					if (y != null) {
						global::Android.Runtime.JNIEnv.CopyArray (native_y, y);
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_y);
					}
					if (u != null) {
						global::Android.Runtime.JNIEnv.CopyArray (native_u, u);
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_u);
					}
					if (v != null) {
						global::Android.Runtime.JNIEnv.CopyArray (native_v, v);
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_v);
					}
					if (output != null) {
						global::Android.Runtime.JNIEnv.CopyArray (native_output, output);
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_output);
					}
					GC.KeepAlive (y);
					GC.KeepAlive (u);
					GC.KeepAlive (v);
					GC.KeepAlive (output);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='io.caltatec.camera']/class[@name='ImageUtils.Companion']/method[@name='getPhotoFileUri' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
			[Register ("getPhotoFileUri", "(Landroid/content/Context;Ljava/lang/String;)Landroid/net/Uri;", "")]
			public unsafe global::Android.Net.Uri? GetPhotoFileUri (global::Android.Content.Context? context, string? fileName)
			{
				// NewString makes a Java string local reference from fileName, or a Java null when
				// fileName is null. The finally block deletes it whether or not the call succeeds.
				IntPtr native_fileName = global::Android.Runtime.JNIEnv.NewString (fileName);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (context);
					__args [1] = new JniArgumentValue (native_fileName);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getPhotoFileUri.(Landroid/content/Context;Ljava/lang/String;)Landroid/net/Uri;", this, __args);
					// There is no ! here, so a null Java result reaches the caller as a null Uri.
					return global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_fileName);
					GC.KeepAlive (context);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='io.caltatec.camera']/class[@name='ImageUtils.Companion']/method[@name='getTransformationMatrix' and count(parameter)=6 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='boolean']]"
			[Register ("getTransformationMatrix", "(IIIIIZ)Landroid/graphics/Matrix;", "")]
			public unsafe global::Android.Graphics.Matrix GetTransformationMatrix (int srcWidth, int srcHeight, int dstWidth, int dstHeight, int applyRotation, bool maintainAspectRatio)
			{
				// Same six arguments and descriptor as the static GetTransformationMatrix, but
				// dispatched to the companion's instance method.
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (srcWidth);
				__args [1] = new JniArgumentValue (srcHeight);
				__args [2] = new JniArgumentValue (dstWidth);
				__args [3] = new JniArgumentValue (dstHeight);
				__args [4] = new JniArgumentValue (applyRotation);
				__args [5] = new JniArgumentValue (maintainAspectRatio);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getTransformationMatrix.(IIIIIZ)Landroid/graphics/Matrix;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Matrix> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='io.caltatec.camera']/class[@name='ImageUtils.Companion']/method[@name='resize' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.graphics.Bitmap'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
			[Register ("resize", "(Landroid/content/Context;Landroid/graphics/Bitmap;II)Landroid/graphics/Bitmap;", "")]
			public unsafe global::Android.Graphics.Bitmap? Resize (global::Android.Content.Context? context, global::Android.Graphics.Bitmap? bitmap, int width, int height)
			{
				// Both object arguments go across as handles; width and height are passed as JNI
				// ints.
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [4];
					__args [0] = new JniArgumentValue (context);
					__args [1] = new JniArgumentValue (bitmap);
					__args [2] = new JniArgumentValue (width);
					__args [3] = new JniArgumentValue (height);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("resize.(Landroid/content/Context;Landroid/graphics/Bitmap;II)Landroid/graphics/Bitmap;", this, __args);
					// The result may be null, matching the nullable return type.
					return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					GC.KeepAlive (context);
					GC.KeepAlive (bitmap);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='io.caltatec.camera']/class[@name='ImageUtils.Companion']/method[@name='resize' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='byte[]'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
			[Register ("resize", "(Landroid/content/Context;[BII)[B", "")]
			public unsafe byte[] Resize (global::Android.Content.Context? context, byte[] data, int width, int height)
			{
				// Unlike the Bitmap overload, this one copies data into a new Java array, receives
				// another array back as a fresh managed copy, and also copies data back
				// afterwards. The input is therefore copied twice and the result once.
				IntPtr native_data = global::Android.Runtime.JNIEnv.NewArray (data);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [4];
					__args [0] = new JniArgumentValue (context);
					__args [1] = new JniArgumentValue (native_data);
					__args [2] = new JniArgumentValue (width);
					__args [3] = new JniArgumentValue (height);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("resize.(Landroid/content/Context;[BII)[B", this, __args);
					return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
				} finally {
					if (data != null) {
						global::Android.Runtime.JNIEnv.CopyArray (native_data, data);
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
					}
					GC.KeepAlive (context);
					GC.KeepAlive (data);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='io.caltatec.camera']/class[@name='ImageUtils.Companion']/method[@name='rotateBitmap' and count(parameter)=2 and parameter[1][@type='android.graphics.Bitmap'] and parameter[2][@type='float']]"
			[Register ("rotateBitmap", "(Landroid/graphics/Bitmap;F)Landroid/graphics/Bitmap;", "")]
			public unsafe global::Android.Graphics.Bitmap? RotateBitmap (global::Android.Graphics.Bitmap? bitmap, float rotation)
			{
				// Picked when the second argument is a float, and the descriptor's F makes Java
				// receive rotation as a float. RotateBitmap(bmp, 90) with an int literal selects
				// the int overload below instead, while RotateBitmap(bmp, 90f) lands here.
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (bitmap);
					__args [1] = new JniArgumentValue (rotation);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("rotateBitmap.(Landroid/graphics/Bitmap;F)Landroid/graphics/Bitmap;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					GC.KeepAlive (bitmap);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='io.caltatec.camera']/class[@name='ImageUtils.Companion']/method[@name='rotateBitmap' and count(parameter)=2 and parameter[1][@type='android.graphics.Bitmap'] and parameter[2][@type='int']]"
			[Register ("rotateBitmap", "(Landroid/graphics/Bitmap;I)Landroid/graphics/Bitmap;", "")]
			public unsafe global::Android.Graphics.Bitmap? RotateBitmap (global::Android.Graphics.Bitmap? bitmap, int orientation)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (bitmap);
					__args [1] = new JniArgumentValue (orientation);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("rotateBitmap.(Landroid/graphics/Bitmap;I)Landroid/graphics/Bitmap;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					GC.KeepAlive (bitmap);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='io.caltatec.camera']/class[@name='ImageUtils.Companion']/method[@name='rotateBitmap' and count(parameter)=1 and parameter[1][@type='byte[]']]"
			[Register ("rotateBitmap", "([B)[B", "")]
			public unsafe byte[] RotateBitmap (byte[] image)
			{
				// The image bytes are copied into a Java array, the Java result comes back as a
				// new managed array, and the input array is copied back as well.
				IntPtr native_image = global::Android.Runtime.JNIEnv.NewArray (image);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_image);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("rotateBitmap.([B)[B", this, __args);
					return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
				} finally {
					// The local reference is deleted only after the copy back; a null image skips
					// both steps.
					if (image != null) {
						global::Android.Runtime.JNIEnv.CopyArray (native_image, image);
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_image);
					}
					GC.KeepAlive (image);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='io.caltatec.camera']/class[@name='ImageUtils.Companion']/method[@name='rotateImageFromUri' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.net.Uri']]"
			[Register ("rotateImageFromUri", "(Landroid/content/Context;Landroid/net/Uri;)Landroid/graphics/Bitmap;", "")]
			public unsafe global::Android.Graphics.Bitmap? RotateImageFromUri (global::Android.Content.Context? context, global::Android.Net.Uri? imageUri)
			{
				// Context and Uri are passed by handle, and the KeepAlive calls below hold both
				// wrappers until the Java call ends.
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (context);
					__args [1] = new JniArgumentValue (imageUri);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("rotateImageFromUri.(Landroid/content/Context;Landroid/net/Uri;)Landroid/graphics/Bitmap;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					GC.KeepAlive (context);
					GC.KeepAlive (imageUri);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='io.caltatec.camera']/class[@name='ImageUtils.Companion']/method[@name='stringFromJNI' and count(parameter)=0]"
			[Register ("stringFromJNI", "()Ljava/lang/String;", "")]
			public unsafe string StringFromJNI ()
			{
				// Calls the companion's own stringFromJNI instance method, which is separate from
				// the static ImageUtils.StringFromJNI that goes through the outer class's static
				// members.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("stringFromJNI.()Ljava/lang/String;", this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}
	}
}
