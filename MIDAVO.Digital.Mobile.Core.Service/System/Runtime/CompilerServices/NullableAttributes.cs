/*
 * Declares NullableAttribute and NullableContextAttribute in System.Runtime.CompilerServices as
 * internal sealed attributes. Each one stores the byte flags passed to its constructor, and
 * warnings are suppressed around the declarations.
 */
#pragma warning disable

using System;

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(
        AttributeTargets.Class | AttributeTargets.Event | AttributeTargets.Property | AttributeTargets.Field |
        AttributeTargets.Parameter | AttributeTargets.ReturnValue | AttributeTargets.GenericParameter,
        AllowMultiple = false,
        Inherited = false)]
    internal sealed class NullableAttribute : Attribute
    {
        public readonly byte[] NullableFlags;
        /// <summary>
        /// Wraps the single value in a one-element array so that both constructors fill
        /// NullableFlags the same way; for example, 2 becomes {2}.
        /// </summary>
        public NullableAttribute(byte value)
        {
            NullableFlags = new byte[] {value};
        }

        /// <summary>
        /// Stores the given array reference directly without copying it.
        /// </summary>
        public NullableAttribute(byte[] value)
        {
            NullableFlags = value;
        }
    }

    [AttributeUsage(
        AttributeTargets.Class | AttributeTargets.Delegate | AttributeTargets.Method |
        AttributeTargets.Interface | AttributeTargets.Struct,
        AllowMultiple = false,
        Inherited = false)]
    internal sealed class NullableContextAttribute : Attribute
    {
        public readonly byte Flag;
        public NullableContextAttribute(byte value)
        {
            Flag = value;
        }
    }
}

#pragma warning restore
