/*
 * Exposes, as C# properties, a set of int values and one byte-array conversion from the Java class
 * com/fenritix/lightcompressorlibrary/data/AtomsKt, forwarding every read and call over JNI. Each
 * member names its Java method by a "name.signature" key and hands that key to the shared static
 * _members table, which resolves the method on the Java class and invokes it. No value is stored
 * on the managed side, so every property read crosses into Java again. FourCcToInt also copies its
 * array into Java before the call and back out after it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Fenritix.Lightcompressorlibrary.Data {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.fenritix.lightcompressorlibrary.data']/class[@name='AtomsKt']"
	[global::Android.Runtime.Register ("com/fenritix/lightcompressorlibrary/data/AtomsKt", DoNotGenerateAcw=true)]
	public sealed partial class AtomsKt : global::Java.Lang.Object {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenritix.lightcompressorlibrary.data']/class[@name='AtomsKt']/method[@name='getCMOV_ATOM' and count(parameter)=0]"
		public static unsafe int CMOV_ATOM {
			// The attribute ties this getter to the Java static method getCMOV_ATOM with JNI
			// signature ()I, meaning no arguments and a Java int result that maps to a C# int.
			[Register ("getCMOV_ATOM", "()I", "")]
			get {
				// The key joins the Java method name and its JNI signature with a dot, and
				// _members looks the method up by it. A mismatch with the Java side is therefore
				// found only when the getter runs, not at build time.
				const string __id = "getCMOV_ATOM.()I";

				// Passing null as the argument pointer matches the empty parameter list of ()I.
				// The int is returned as is, with no caching.
				var __rm = _members.StaticMethods.InvokeInt32Method (__id, null);
				return __rm;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenritix.lightcompressorlibrary.data']/class[@name='AtomsKt']/method[@name='getCO64_ATOM' and count(parameter)=0]"
		public static unsafe int CO64_ATOM {
			[Register ("getCO64_ATOM", "()I", "")]
			get {
				const string __id = "getCO64_ATOM.()I";

				var __rm = _members.StaticMethods.InvokeInt32Method (__id, null);
				return __rm;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenritix.lightcompressorlibrary.data']/class[@name='AtomsKt']/method[@name='getFREE_ATOM' and count(parameter)=0]"
		public static unsafe int FREE_ATOM {
			[Register ("getFREE_ATOM", "()I", "")]
			get {
				const string __id = "getFREE_ATOM.()I";

				var __rm = _members.StaticMethods.InvokeInt32Method (__id, null);
				return __rm;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenritix.lightcompressorlibrary.data']/class[@name='AtomsKt']/method[@name='getFTYP_ATOM' and count(parameter)=0]"
		public static unsafe int FTYP_ATOM {
			[Register ("getFTYP_ATOM", "()I", "")]
			get {
				const string __id = "getFTYP_ATOM.()I";

				var __rm = _members.StaticMethods.InvokeInt32Method (__id, null);
				return __rm;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenritix.lightcompressorlibrary.data']/class[@name='AtomsKt']/method[@name='getJUNK_ATOM' and count(parameter)=0]"
		public static unsafe int JUNK_ATOM {
			[Register ("getJUNK_ATOM", "()I", "")]
			get {
				const string __id = "getJUNK_ATOM.()I";

				var __rm = _members.StaticMethods.InvokeInt32Method (__id, null);
				return __rm;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenritix.lightcompressorlibrary.data']/class[@name='AtomsKt']/method[@name='getMDAT_ATOM' and count(parameter)=0]"
		public static unsafe int MDAT_ATOM {
			[Register ("getMDAT_ATOM", "()I", "")]
			get {
				const string __id = "getMDAT_ATOM.()I";

				var __rm = _members.StaticMethods.InvokeInt32Method (__id, null);
				return __rm;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenritix.lightcompressorlibrary.data']/class[@name='AtomsKt']/method[@name='getMOOV_ATOM' and count(parameter)=0]"
		public static unsafe int MOOV_ATOM {
			[Register ("getMOOV_ATOM", "()I", "")]
			get {
				const string __id = "getMOOV_ATOM.()I";

				// Like every value in this class, this is fetched from Java on each read; a caller
				// that uses it in a loop can hold it in a local to avoid repeated JNI calls.
				var __rm = _members.StaticMethods.InvokeInt32Method (__id, null);
				return __rm;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenritix.lightcompressorlibrary.data']/class[@name='AtomsKt']/method[@name='getPICT_ATOM' and count(parameter)=0]"
		public static unsafe int PICT_ATOM {
			[Register ("getPICT_ATOM", "()I", "")]
			get {
				const string __id = "getPICT_ATOM.()I";

				var __rm = _members.StaticMethods.InvokeInt32Method (__id, null);
				return __rm;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenritix.lightcompressorlibrary.data']/class[@name='AtomsKt']/method[@name='getPNOT_ATOM' and count(parameter)=0]"
		public static unsafe int PNOT_ATOM {
			[Register ("getPNOT_ATOM", "()I", "")]
			get {
				const string __id = "getPNOT_ATOM.()I";

				var __rm = _members.StaticMethods.InvokeInt32Method (__id, null);
				return __rm;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenritix.lightcompressorlibrary.data']/class[@name='AtomsKt']/method[@name='getSKIP_ATOM' and count(parameter)=0]"
		public static unsafe int SKIP_ATOM {
			[Register ("getSKIP_ATOM", "()I", "")]
			get {
				const string __id = "getSKIP_ATOM.()I";

				var __rm = _members.StaticMethods.InvokeInt32Method (__id, null);
				return __rm;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenritix.lightcompressorlibrary.data']/class[@name='AtomsKt']/method[@name='getSTCO_ATOM' and count(parameter)=0]"
		public static unsafe int STCO_ATOM {
			[Register ("getSTCO_ATOM", "()I", "")]
			get {
				const string __id = "getSTCO_ATOM.()I";

				var __rm = _members.StaticMethods.InvokeInt32Method (__id, null);
				return __rm;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenritix.lightcompressorlibrary.data']/class[@name='AtomsKt']/method[@name='getUUID_ATOM' and count(parameter)=0]"
		public static unsafe int UUID_ATOM {
			[Register ("getUUID_ATOM", "()I", "")]
			get {
				const string __id = "getUUID_ATOM.()I";

				var __rm = _members.StaticMethods.InvokeInt32Method (__id, null);
				return __rm;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenritix.lightcompressorlibrary.data']/class[@name='AtomsKt']/method[@name='getWIDE_ATOM' and count(parameter)=0]"
		public static unsafe int WIDE_ATOM {
			// This is the last of the thirteen int getters, and all of them share this same
			// no-argument, int-returning shape.
			[Register ("getWIDE_ATOM", "()I", "")]
			get {
				const string __id = "getWIDE_ATOM.()I";

				var __rm = _members.StaticMethods.InvokeInt32Method (__id, null);
				return __rm;
			}
		}

		/// <summary>
		/// Raw JNI handle of the Java class, taken from the peer type that _members resolved; it is
		/// the same handle ThresholdClass returns.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returns the single static member table, so every call made through this wrapper
			// resolves against the same Java class.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Both threshold members point at this Java class and managed type, so the
			// Java.Lang.Object base treats AtomsKt as the class whose members it calls.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object handle; transfer says whether the wrapper takes over the
		/// given reference or leaves it with the caller. This type has no public constructor and
		/// its bound members are all static.
		/// </summary>
		internal AtomsKt (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}


		/// <summary>
		/// Built once when the type initializes. The first string is the JNI class name, which must
		/// match the Java class exactly, and typeof links that class to this wrapper.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =
			new XAPeerMembers ("com/fenritix/lightcompressorlibrary/data/AtomsKt", typeof (AtomsKt));


		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenritix.lightcompressorlibrary.data']/class[@name='AtomsKt']/method[@name='fourCcToInt' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("fourCcToInt", "([B)I", "")]
		public static unsafe int FourCcToInt (byte[]? byteArray)
		{
			const string __id = "fourCcToInt.([B)I";
			// Copies the managed bytes into a new Java byte array held by a local reference; Java
			// works on that copy, never on the managed array itself.
			IntPtr native_byteArray = JNIEnv.NewArray (byteArray);
			try {

				// One stack slot for the single argument; stackalloc avoids a heap allocation per
				// call and is why the method is marked unsafe.
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_byteArray);
				var __rm = _members.StaticMethods.InvokeInt32Method (__id, __args);
				return __rm;
			} finally {
				// The copy-back and cleanup run only for a non-null byteArray. Copying back makes
				// any change Java made visible in byteArray; with 4 bytes passed, the same 4
				// positions are overwritten after the call.
				if (byteArray != null) {
					JNIEnv.CopyArray (native_byteArray, byteArray);
					// The local reference is deleted only after the copy-back, because the copy
					// reads through it; swapping these two lines would break the copy.
					JNIEnv.DeleteLocalRef (native_byteArray);
				}
				// Keeps byteArray reachable up to this point, so it cannot be collected while the
				// Java call and the copy-back still need it.
				global::System.GC.KeepAlive (byteArray);
			}
		}

	}
}
