/*
 * Holds the assembly that defines this class, resolved once at type initialization.
 */
using System.Reflection;

namespace MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel
{
    public static class AssemblyProvider
    {
        public static readonly Assembly Value = typeof(AssemblyProvider).Assembly;
    }
}
