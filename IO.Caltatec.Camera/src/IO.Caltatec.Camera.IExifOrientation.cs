/*
 * Binds a Java annotation interface. The interface redeclares the four
 * java.lang.annotation.Annotation methods with new, hiding the object members that share their
 * names. The invoker wraps a Java object that implements the interface. For calls from C#, each
 * instance method looks up its JNI method ID against the object's runtime class the first time it
 * runs, then caches the ID in a field. For calls from Java, each static Get…Handler builds and
 * caches a delegate to an n_ method; that method recovers the managed peer and dispatches through
 * IAnnotation. The interface's Register attributes point at handlers in
 * Java.Lang.Annotation.IAnnotationInvoker, not at this class.
 */
using Android.App;
using Android.Content;
using Android.Widget;
using Android.Runtime;
using Android.Views;
using System;
using Java.Interop;
using Android.Graphics;
using Java.Lang;
using Java.Lang.Annotation;
using Android.Util;

namespace IO.Caltatec.Camera {

	// Metadata.xml XPath interface reference: path="/api/package[@name='io.caltatec.camera']/interface[@name='ExifOrientation']"
	[Register ("io/caltatec/camera/ExifOrientation", DoNotGenerateAcw=true)]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Using member 'IJavaPeerable.JniManagedPeerState' which has 'RequiresUnreferencedCodeAttribute' can break functionality when trimming application code. Type is native and is registered for marshalling.", Justification = "<Pending>")]
	public partial interface IExifOrientation : IJavaObject, global::Java.Lang.Annotation.IAnnotation {

		// Metadata.xml XPath method reference: path="/api/package[@name='io.caltatec.camera']/interface[@name='ExifOrientation']/method[@name='annotationType' and count(parameter)=0]"
		[Register ("annotationType", "()Ljava/lang/Class;", "GetAnnotationTypeHandler:Java.Lang.Annotation.IAnnotationInvoker, Mono.Android")]
		new global::Java.Lang.Class AnnotationType ();

		// Metadata.xml XPath method reference: path="/api/package[@name='io.caltatec.camera']/interface[@name='ExifOrientation']/method[@name='equals' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
		[Register ("equals", "(Ljava/lang/Object;)Z", "GetEquals_Ljava_lang_Object_Handler:Java.Lang.Annotation.IAnnotationInvoker, Mono.Android")]
		new bool Equals (global::Java.Lang.Object? obj);

		// Metadata.xml XPath method reference: path="/api/package[@name='io.caltatec.camera']/interface[@name='ExifOrientation']/method[@name='hashCode' and count(parameter)=0]"
		[Register ("hashCode", "()I", "GetGetHashCodeHandler:Java.Lang.Annotation.IAnnotationInvoker, Mono.Android")]
		new int GetHashCode ();

		// Metadata.xml XPath method reference: path="/api/package[@name='io.caltatec.camera']/interface[@name='ExifOrientation']/method[@name='toString' and count(parameter)=0]"
		[Register ("toString", "()Ljava/lang/String;", "GetToStringHandler:Java.Lang.Annotation.IAnnotationInvoker, Mono.Android")]
		new string ToString ();
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='io.caltatec.camera']/interface[@name='ExifOrientation']"
	[Register ("io/caltatec/camera/ExifOrientation", DoNotGenerateAcw=true)]
	[global::System.Runtime.CompilerServices.Preserve (AllMembers = true)]
	internal class IExifOrientationInvoker : global::Java.Lang.Object, global::IO.Caltatec.Camera.IExifOrientation {
		/// <summary>
		/// This table is keyed to the Java interface, so java_class_ref, taken from it, is the
		/// interface class and not the object's own class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/caltatec/camera/ExifOrientation", typeof (IExifOrientationInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// This returns the per-instance runtime class, unlike the generated classes above,
			// which return their static class handle.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// This field holds a global reference to the wrapped object's own runtime class. The
		/// constructor creates it, Dispose deletes it, and every method ID is looked up against it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// This returns the managed peer for the handle, reusing an existing one or creating one as
		/// the runtime decides; transfer sets who owns the handle.
		/// </summary>
		public static global::IO.Caltatec.Camera.IExifOrientation? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::IO.Caltatec.Camera.IExifOrientation> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Validate runs inside the base constructor argument list, so a handle to an object
			// that does not implement the interface throws InvalidCastException before any wrapper
			// exists. The message names the object's actual Java class.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "io.caltatec.camera.ExifOrientation"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The global class reference is released at most once. Zeroing it afterward makes a
			// second Dispose call skip the delete.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IExifOrientationInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is only valid in the current JNI
			// frame. The constructor promotes it to a global reference, then frees the local one.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_annotationType;
#pragma warning disable 0169
		/// <summary>
		/// The delegate is created on the first request and then reused for every later
		/// registration.
		/// </summary>
		static Delegate GetAnnotationTypeHandler ()
		{
			if (cb_annotationType == null)
				cb_annotationType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_AnnotationType);
			return cb_annotationType;
		}

		/// <summary>
		/// Java calls this with a borrowed reference to the object (DoNotTransfer). The cast to
		/// IAnnotation routes the call to whichever managed object implements it.
		/// </summary>
		static IntPtr n_AnnotationType (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Caltatec.Camera.IExifOrientation? __this = global::Java.Lang.Object.GetObject<global::IO.Caltatec.Camera.IExifOrientation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle hands Java a new local reference for the returned Class.
			return JNIEnv.ToLocalJniHandle (((global::Java.Lang.Annotation.IAnnotation) __this).AnnotationType ());
		}
#pragma warning restore 0169

		IntPtr id_annotationType;
		public global::Java.Lang.Class AnnotationType ()
		{
			// The method ID is resolved once per instance and reused. It stays valid while the
			// class stays loaded, which the global class_ref guarantees.
			if (id_annotationType == IntPtr.Zero)
				id_annotationType = JNIEnv.GetMethodID (class_ref, "annotationType", "()Ljava/lang/Class;");
			// The returned local reference is given to GetObject. The ! assumes Java never returns
			// null here.
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (JNIEnv.CallObjectMethod (Handle, id_annotationType), JniHandleOwnership.TransferLocalRef)!;
		}

		static Delegate? cb_equals_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetEquals_Ljava_lang_Object_Handler ()
		{
			if (cb_equals_Ljava_lang_Object_ == null)
				cb_equals_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_Equals_Ljava_lang_Object_);
			return cb_equals_Ljava_lang_Object_;
		}

		static bool n_Equals_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_obj)
		{
			global::IO.Caltatec.Camera.IExifOrientation? __this = global::Java.Lang.Object.GetObject<global::IO.Caltatec.Camera.IExifOrientation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Both references are borrowed from the Java caller, so neither wrapper takes
			// ownership.
			global::Java.Lang.Object? obj = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_obj, JniHandleOwnership.DoNotTransfer);
			bool __ret = ((global::Java.Lang.Annotation.IAnnotation) __this).Equals (obj);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_equals_Ljava_lang_Object_;
		public new unsafe bool Equals (global::Java.Lang.Object? obj)
		{
			if (id_equals_Ljava_lang_Object_ == IntPtr.Zero)
				id_equals_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "equals", "(Ljava/lang/Object;)Z");
			JValue* __args = stackalloc JValue [1];
			// A null argument is passed to Java as a null reference.
			__args [0] = new JValue (obj == null ? IntPtr.Zero : obj.Handle);
			bool __ret = JNIEnv.CallBooleanMethod (Handle, id_equals_Ljava_lang_Object_, __args);
			return __ret;
		}

		static Delegate? cb_hashCode;
#pragma warning disable 0169
		static Delegate GetGetHashCodeHandler ()
		{
			if (cb_hashCode == null)
				cb_hashCode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetHashCode);
			return cb_hashCode;
		}

		static int n_GetHashCode (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Caltatec.Camera.IExifOrientation? __this = global::Java.Lang.Object.GetObject<global::IO.Caltatec.Camera.IExifOrientation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The hash comes from the managed implementation through IAnnotation, not from the
			// object base method this interface hides.
			return ((global::Java.Lang.Annotation.IAnnotation) __this).GetHashCode ();
		}
#pragma warning restore 0169

		IntPtr id_hashCode;
		public new int GetHashCode ()
		{
			if (id_hashCode == IntPtr.Zero)
				id_hashCode = JNIEnv.GetMethodID (class_ref, "hashCode", "()I");
			// This call asks the Java object itself for its hashCode.
			return JNIEnv.CallIntMethod (Handle, id_hashCode);
		}

		static Delegate? cb_toString;
#pragma warning disable 0169
		static Delegate GetToStringHandler ()
		{
			if (cb_toString == null)
				cb_toString = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ToString);
			return cb_toString;
		}

		static IntPtr n_ToString (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Caltatec.Camera.IExifOrientation? __this = global::Java.Lang.Object.GetObject<global::IO.Caltatec.Camera.IExifOrientation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The managed string becomes a new Java string, whose local reference is returned to
			// the caller.
			return JNIEnv.NewString (((global::Java.Lang.Annotation.IAnnotation) __this).ToString ());
		}
#pragma warning restore 0169

		IntPtr id_toString;
		public new string ToString ()
		{
			if (id_toString == IntPtr.Zero)
				id_toString = JNIEnv.GetMethodID (class_ref, "toString", "()Ljava/lang/String;");
			// GetString converts the returned Java string and takes over its local reference; the
			// ! assumes a non-null result.
			return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_toString), JniHandleOwnership.TransferLocalRef)!;
		}

	}
}
