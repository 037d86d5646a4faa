namespace System.Runtime.CompilerServices
{
    internal sealed partial class NullableAttribute
    {
        /// <summary>
        /// The nullability flags, one per type position, as the constructors set them.
        /// </summary>
        public readonly byte[] NullableFlags;
    }
}
