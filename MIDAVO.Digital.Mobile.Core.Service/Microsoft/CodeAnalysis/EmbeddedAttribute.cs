/*
 * Declares the Microsoft.CodeAnalysis.EmbeddedAttribute type, with warnings suppressed around it.
 */
#pragma warning disable

namespace Microsoft.CodeAnalysis {
  sealed class EmbeddedAttribute : global::System.Attribute {
    public EmbeddedAttribute() { }
  }
}

#pragma warning restore
