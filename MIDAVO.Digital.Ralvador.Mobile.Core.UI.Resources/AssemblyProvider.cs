/*
 * Exposes the assembly containing this class as one shared, read-only static value.
 */
using System.Reflection;

namespace MIDAVO.Digital.Ralvador.Mobile.Core.UI.Resources
{
    public static class AssemblyProvider
    {
        public static readonly Assembly Value = typeof(AssemblyProvider).Assembly;
    }
}
