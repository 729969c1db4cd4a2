/*
 * Lets C# create, read, change and copy a Java Sample object that holds two 64-bit values, offset
 * and size. Every access crosses JNI through the _members table and nothing is cached in C#. A
 * write through Offset or Size is therefore visible to any other wrapper of the same Java object.
 * Java long and C# long are both signed 64-bit, so every value passes through unchanged. Copy
 * hands back whatever Sample the Java copy method returns, wrapped by GetObject.
 */
using System;
using Java.Interop;


namespace Com.Fenritix.Lightcompressorlibrary.Video {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.fenritix.lightcompressorlibrary.video']/class[@name='Sample']"
	[global::Android.Runtime.Register ("com/fenritix/lightcompressorlibrary/video/Sample", DoNotGenerateAcw=true)]
	public sealed class Sample : global::Java.Lang.Object {
		/// <summary>
		/// Looks up each constructor and method by its "name.signature" string at call time, so
		/// these strings must match the Java declarations exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/fenritix/lightcompressorlibrary/video/Sample", typeof (Sample));

		internal new static IntPtr class_ref {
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
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java Sample reference, such as the result of Copy; transfer says
		/// whether the wrapper takes ownership.
		/// </summary>
		internal Sample (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fenritix.lightcompressorlibrary.video']/class[@name='Sample']/constructor[@name='Sample' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='long']]"
		[global::Android.Runtime.Register (".ctor", "(JJ)V", "")]
		public unsafe Sample (long offset, long size) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a Java object is already attached, so no second Java Sample is
			// created for this wrapper.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// The order of the arguments must follow "(JJ)V". Both are longs, so swapping them
			// would not fail; it would silently exchange offset and size. For example, new
			// Sample(4096, 512) puts 4096 in slot 0 and 512 in slot 1.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (offset);
			__args [1] = new JniArgumentValue (size);
			// StartCreateInstance and FinishCreateInstance receive the same argument buffer, so
			// the values are packed once and reused for both steps.
			global::Java.Interop.JniObjectReference lref = _members.InstanceMethods.StartCreateInstance ("(JJ)V", GetType (), __args);
			SetHandle (lref.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			// Runs only after SetHandle has bound this to the new Java object, which is why the
			// order of the two calls is fixed.
			_members.InstanceMethods.FinishCreateInstance ("(JJ)V", this, __args);
		}

		/// <summary>
		/// Each read calls getOffset and each write calls setOffset. There is no range check in C#,
		/// so a negative value reaches Java unchanged.
		/// </summary>
		public unsafe long Offset {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.fenritix.lightcompressorlibrary.video']/class[@name='Sample']/method[@name='getOffset' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getOffset", "()J", "")]
			get {
				return _members.InstanceMethods.InvokeNonvirtualInt64Method ("getOffset.()J", this, null);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.fenritix.lightcompressorlibrary.video']/class[@name='Sample']/method[@name='setOffset' and count(parameter)=1 and parameter[1][@type='long']]"
			[global::Android.Runtime.Register ("setOffset", "(J)V", "")]
			set {
				// The stack buffer lives only as long as this setter, which is enough because JNI
				// reads the argument during the call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setOffset.(J)V", this, __args);
			}
		}

		/// <summary>
		/// Works the same way as Offset but goes through getSize and setSize.
		/// </summary>
		public unsafe long Size {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.fenritix.lightcompressorlibrary.video']/class[@name='Sample']/method[@name='getSize' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getSize", "()J", "")]
			get {
				return _members.InstanceMethods.InvokeNonvirtualInt64Method ("getSize.()J", this, null);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.fenritix.lightcompressorlibrary.video']/class[@name='Sample']/method[@name='setSize' and count(parameter)=1 and parameter[1][@type='long']]"
			[global::Android.Runtime.Register ("setSize", "(J)V", "")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setSize.(J)V", this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenritix.lightcompressorlibrary.video']/class[@name='Sample']/method[@name='component1' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component1", "()J", "")]
		public unsafe long Component1 ()
		{
			// Calls the Java component1 method, which is separate from getOffset, and returns its
			// long as is.
			return _members.InstanceMethods.InvokeNonvirtualInt64Method ("component1.()J", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenritix.lightcompressorlibrary.video']/class[@name='Sample']/method[@name='component2' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component2", "()J", "")]
		public unsafe long Component2 ()
		{
			// Calls the Java component2 method, which is separate from getSize.
			return _members.InstanceMethods.InvokeNonvirtualInt64Method ("component2.()J", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenritix.lightcompressorlibrary.video']/class[@name='Sample']/method[@name='copy' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='long']]"
		[global::Android.Runtime.Register ("copy", "(JJ)Lcom/fenritix/lightcompressorlibrary/video/Sample;", "")]
		public unsafe global::Com.Fenritix.Lightcompressorlibrary.Video.Sample Copy (long offset, long size)
		{
			// Packs offset into slot 0 and size into slot 1, in the order the "(JJ)" signature
			// requires.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (offset);
			__args [1] = new JniArgumentValue (size);
			// GetObject takes ownership of the returned local reference. Whether Java returns a
			// new object or an existing one is decided by the Java copy method.
			return global::Java.Lang.Object.GetObject<global::Com.Fenritix.Lightcompressorlibrary.Video.Sample> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("copy.(JJ)Lcom/fenritix/lightcompressorlibrary/video/Sample;", this, __args).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

	}
}
