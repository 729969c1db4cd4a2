/*
 * Declares an internal marker attribute that can be applied to most kinds of types and members. It
 * has no behavior of its own, and its two public fields only carry the flags set where it is
 * applied. It is excluded from code coverage.
 */
namespace ServiceApp.Droid.RefitInternalGenerated {
    using System;
    
    
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute()]
    [global::System.AttributeUsageAttribute(global::System.AttributeTargets.Class | global::System.AttributeTargets.Struct | global::System.AttributeTargets.Enum | global::System.AttributeTargets.Constructor | global::System.AttributeTargets.Method | global::System.AttributeTargets.Property | global::System.AttributeTargets.Field | global::System.AttributeTargets.Event | global::System.AttributeTargets.Interface | global::System.AttributeTargets.Delegate)]
    sealed class PreserveAttribute : global::System.Attribute {
        
        public bool AllMembers;
        
        public bool Conditional;
    }
}
