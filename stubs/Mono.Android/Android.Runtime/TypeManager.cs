// Stand-in of the Android host for this machine: Java class name -> C# type. At the start it
// loads the app's assemblies that are built on Mono.Android and runs each binding's
// __TypeRegistrations.RegisterPackages, as the Android runtime does; other names come from the
// [Register] attributes of the loaded types.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Metadata;
using System.Reflection.PortableExecutable;
using System.Runtime.Loader;

namespace Android.Runtime
{
	public static class TypeManager
	{
		static readonly Dictionary<string, Converter<string, Type>> packages = new Dictionary<string, Converter<string, Type>> ();
		static Dictionary<string, Type> registered;
		static int assemblyCount;

		public static void RegisterPackages (string[] packages, Converter<string, Type>[] lookups)
		{
			lock (TypeManager.packages)
				for (int i = 0; i < packages.Length; i++)
					TypeManager.packages [packages [i]] = lookups [i];
		}

		/// <summary>Finds javaType in "java/name:Managed.Type" entries and gives the managed name.</summary>
		public static string LookupTypeMapping (string[] mappings, string javaType)
		{
			var prefix = javaType + ":";
			return mappings.FirstOrDefault (m => m.StartsWith (prefix, StringComparison.Ordinal))?.Substring (prefix.Length);
		}

		internal static void RegisterAppAssemblies ()
		{
			foreach (var path in Directory.GetFiles (AppContext.BaseDirectory, "*.dll")) {
				AssemblyName name;
				try {
					using (var pe = new PEReader (File.OpenRead (path))) {
						if (!pe.HasMetadata)
							continue;
						var md = pe.GetMetadataReader ();
						if (!md.IsAssembly || !md.AssemblyReferences.Any (r => md.GetString (md.GetAssemblyReference (r).Name) == "Mono.Android"))
							continue;
					}
					name = AssemblyName.GetAssemblyName (path);
				} catch (BadImageFormatException) {
					continue;
				}
				Assembly assembly;
				try {
					assembly = AssemblyLoadContext.Default.LoadFromAssemblyName (name);
				} catch (FileNotFoundException) {
					continue; // beside the program but not part of it
				}
				assembly.GetType ("Java.Interop.__TypeRegistrations")
					?.GetMethod ("RegisterPackages", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
					?.Invoke (null, null);
			}
		}

		internal static Type GetJavaToManagedType (string className)
		{
			if (className == null)
				return null;
			Converter<string, Type> lookup;
			int slash = className.LastIndexOf ('/');
			lock (packages)
				packages.TryGetValue (slash < 0 ? "" : className.Substring (0, slash), out lookup);
			var type = lookup?.Invoke (className);
			if (type != null)
				return type;
			lock (packages) {
				var assemblies = AppDomain.CurrentDomain.GetAssemblies ();
				if (registered == null || !registered.ContainsKey (className) && assemblies.Length != assemblyCount) {
					assemblyCount = assemblies.Length;
					registered = new Dictionary<string, Type> ();
					foreach (var a in assemblies.Where (a => a.GetName ().Name == "Mono.Android" || a.GetReferencedAssemblies ().Any (r => r.Name == "Mono.Android")))
						foreach (var t in a.GetTypes ()) {
							var r = t.GetCustomAttribute<RegisterAttribute> (false);
							if (r != null && !t.IsGenericTypeDefinition && (!registered.ContainsKey (r.Name) || !t.Name.EndsWith ("Invoker")))
								registered [r.Name] = t;
						}
				}
				return registered.TryGetValue (className, out type) ? type : null;
			}
		}

		internal static string JavaNameOf (Type type)
		{
			// The nearest [Register] on the type or a base names it, and otherwise its full name
			// with slashes. In Android builds an unregistered subclass gets its own generated Java
			// name.
			for (var t = type; t != null; t = t.BaseType) {
				var r = t.GetCustomAttribute<RegisterAttribute> (false);
				if (r != null)
					return r.Name;
			}
			return type.FullName.Replace ('.', '/');
		}
	}
}
