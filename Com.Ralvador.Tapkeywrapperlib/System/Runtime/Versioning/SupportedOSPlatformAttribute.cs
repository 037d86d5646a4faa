#pragma warning disable 1591

#if MONOANDROID
namespace System.Runtime.Versioning {
    [global::System.Diagnostics.Conditional ("NEVER")]
    [global::System.AttributeUsage (global::System.AttributeTargets.Assembly | global::System.AttributeTargets.Class | global::System.AttributeTargets.Constructor | global::System.AttributeTargets.Enum | global::System.AttributeTargets.Event | global::System.AttributeTargets.Field | global::System.AttributeTargets.Interface | global::System.AttributeTargets.Method | global::System.AttributeTargets.Module | global::System.AttributeTargets.Property | global::System.AttributeTargets.Struct, AllowMultiple = true, Inherited = false)]
    sealed class SupportedOSPlatformAttribute : global::System.Attribute {
        public SupportedOSPlatformAttribute (string platformName)
        {
        }
    }
}
#endif  // MONOANDROID
