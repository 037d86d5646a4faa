namespace System.Runtime.CompilerServices
{
    [AttributeUsage(
        AttributeTargets.Class | AttributeTargets.Delegate | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Struct,
        AllowMultiple = false,
        Inherited = false)]
    internal sealed partial class NullableContextAttribute : Attribute
    {
        // Implements the NullableContext attribute
        public NullableContextAttribute(byte i) => this.Flag = i;
    }
}
