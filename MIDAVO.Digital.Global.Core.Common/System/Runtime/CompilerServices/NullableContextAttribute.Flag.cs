namespace System.Runtime.CompilerServices
{
    internal sealed partial class NullableContextAttribute
    {
        /// <summary>
        /// The nullability that applies where no NullableAttribute says otherwise.
        /// </summary>
        public readonly byte Flag;
    }
}
