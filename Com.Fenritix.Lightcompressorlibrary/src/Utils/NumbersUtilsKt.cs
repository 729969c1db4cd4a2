/*
 * Forwards five numeric helpers to static methods of the Java class
 * com/fenritix/lightcompressorlibrary/utils/NumbersUtilsKt over JNI. Each method packs its
 * arguments into stack slots in declaration order and names the Java method by a "name.signature"
 * key. The shared _members table then invokes that method, and the Java int or long comes back
 * unchanged. The two UInt32ToInt overloads reach different Java methods that differ only in their
 * JNI signatures.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Fenritix.Lightcompressorlibrary.Utils {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.fenritix.lightcompressorlibrary.utils']/class[@name='NumbersUtilsKt']"
	[global::Android.Runtime.Register ("com/fenritix/lightcompressorlibrary/utils/NumbersUtilsKt", DoNotGenerateAcw=true)]
	public sealed partial class NumbersUtilsKt : global::Java.Lang.Object {
		/// <summary>
		/// Raw class handle from _members, the same one ThresholdClass returns.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Both threshold members name NumbersUtilsKt, so the base class resolves calls against
			// this Java class and managed type.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Only wraps an existing Java handle; every bound method of this type is static, so no
		/// instance is needed to call them.
		/// </summary>
		internal NumbersUtilsKt (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}


		/// <summary>
		/// Created once per type. The JNI class name string must match the Java class, or each call
		/// here fails when it is first used.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =
			new XAPeerMembers ("com/fenritix/lightcompressorlibrary/utils/NumbersUtilsKt", typeof (NumbersUtilsKt));


		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenritix.lightcompressorlibrary.utils']/class[@name='NumbersUtilsKt']/method[@name='generateWidthHeightValue' and count(parameter)=2 and parameter[1][@type='double'] and parameter[2][@type='double']]"
		[Register ("generateWidthHeightValue", "(DD)I", "")]
		public static unsafe int GenerateWidthHeightValue (double value, double factor)
		{
			const string __id = "generateWidthHeightValue.(DD)I";

			var __args = stackalloc JniArgumentValue [2];
			// Order matters: value goes in slot 0 and factor in slot 1, matching the Java
			// parameter order. Both are double, so swapping them would still compile and run, but
			// each would reach the wrong parameter.
			__args [0] = new JniArgumentValue (value);
			__args [1] = new JniArgumentValue (factor);
			var __rm = _members.StaticMethods.InvokeInt32Method (__id, __args);
			return __rm;
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenritix.lightcompressorlibrary.utils']/class[@name='NumbersUtilsKt']/method[@name='uInt32ToInt' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("uInt32ToInt", "(I)I", "")]
		public static unsafe int UInt32ToInt (int uInt32)
		{
			const string __id = "uInt32ToInt.(I)I";

			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (uInt32);
			var __rm = _members.StaticMethods.InvokeInt32Method (__id, __args);
			return __rm;
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenritix.lightcompressorlibrary.utils']/class[@name='NumbersUtilsKt']/method[@name='uInt32ToInt' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("uInt32ToInt", "(J)I", "")]
		public static unsafe int UInt32ToInt (long uInt32)
		{
			const string __id = "uInt32ToInt.(J)I";

			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (uInt32);
			var __rm = _members.StaticMethods.InvokeInt32Method (__id, __args);
			return __rm;
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenritix.lightcompressorlibrary.utils']/class[@name='NumbersUtilsKt']/method[@name='uInt32ToLong' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("uInt32ToLong", "(I)J", "")]
		public static unsafe long UInt32ToLong (int int32)
		{
			const string __id = "uInt32ToLong.(I)J";

			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (int32);
			// InvokeInt64Method is used because the signature ends in J, so the Java long maps
			// directly to a C# long.
			var __rm = _members.StaticMethods.InvokeInt64Method (__id, __args);
			return __rm;
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenritix.lightcompressorlibrary.utils']/class[@name='NumbersUtilsKt']/method[@name='uInt64ToLong' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("uInt64ToLong", "(J)J", "")]
		public static unsafe long UInt64ToLong (long uInt64)
		{
			const string __id = "uInt64ToLong.(J)J";

			var __args = stackalloc JniArgumentValue [1];
			// The 64-bit value goes through the J slot and comes back with no conversion in this
			// wrapper.
			__args [0] = new JniArgumentValue (uInt64);
			var __rm = _members.StaticMethods.InvokeInt64Method (__id, __args);
			return __rm;
		}

	}
}
