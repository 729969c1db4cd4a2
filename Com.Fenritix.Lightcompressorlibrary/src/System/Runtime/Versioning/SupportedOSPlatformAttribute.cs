/*
 * Defines SupportedOSPlatformAttribute in System.Runtime.Versioning so that platform annotations
 * compile; Conditional("NEVER") drops every use from the built assembly unless a NEVER symbol is
 * defined.
 */
namespace System.Runtime.Versioning {
	[global::System.Diagnostics.Conditional ("NEVER")]
	[global::System.AttributeUsage (
		global::System.AttributeTargets.Assembly | global::System.AttributeTargets.Class | global::System.AttributeTargets.Constructor |
		global::System.AttributeTargets.Event | global::System.AttributeTargets.Method | global::System.AttributeTargets.Module |
		global::System.AttributeTargets.Property | global::System.AttributeTargets.Struct, AllowMultiple = true, Inherited = false)]
	sealed class SupportedOSPlatformAttribute : global::System.Attribute
	{
		/// <summary>
		/// The platform name is accepted and ignored.
		/// </summary>
		public  SupportedOSPlatformAttribute (string platformName) { }
	}
}
