using System.IO;
using System.Linq;
using System.Reflection;

namespace MIDAVO.Digital.Mobile.Core.Service
{
    /// <summary>
    /// Reads data files embedded in this assembly (Resources/), found by file name.
    /// </summary>
    public static class ResourceHelper
    {
        public static string ReadResourceAsString(string fileName)
        {
            var assembly = typeof(ResourceHelper).Assembly;
            var name = assembly.GetManifestResourceNames().First(x => x.EndsWith("." + fileName));
            using (var reader = new StreamReader(assembly.GetManifestResourceStream(name)))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
