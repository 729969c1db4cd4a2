namespace System.Runtime.CompilerServices {

	/// <summary>
	/// Tells the linker to keep the marked type, and with AllMembers all of its members. It only
	/// marks code; nothing reads it at run time.
	/// </summary>
	[global::System.AttributeUsage (
		global::System.AttributeTargets.Class |
		global::System.AttributeTargets.Struct |
		global::System.AttributeTargets.Enum |
		global::System.AttributeTargets.Constructor |
		global::System.AttributeTargets.Method |
		global::System.AttributeTargets.Property |
		global::System.AttributeTargets.Field |
		global::System.AttributeTargets.Event |
		global::System.AttributeTargets.Interface |
		global::System.AttributeTargets.Delegate,
		AllowMultiple = false, Inherited = false)]
	internal sealed class PreserveAttribute : global::System.Attribute {
		public bool AllMembers;

		public bool Conditional;
	}
}
