/*
 * An internal nullable annotation holder. The single-byte constructor wraps its value in a
 * one-element array, so both constructors leave NullableFlags as an array; for example, 1 becomes
 * {1}.
 */
namespace System.Runtime.CompilerServices
{
    [AttributeUsage(
        AttributeTargets.Class | AttributeTargets.Event | AttributeTargets.Field | AttributeTargets.GenericParameter | AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.ReturnValue,
        AllowMultiple = false,
        Inherited = false)]
    internal sealed partial class NullableAttribute : Attribute
    {
        // Implements the Nullable attribute
        public NullableAttribute(byte i) => this.NullableFlags = new byte[] { i };

        public NullableAttribute(byte[] i) => this.NullableFlags = i;
    }
}
