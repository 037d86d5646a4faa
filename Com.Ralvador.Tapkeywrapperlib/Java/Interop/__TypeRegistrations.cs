/*
 * Registers no Java package lookups, since both arrays are empty, and maps a Java type name to a
 * managed Type, returning null when no mapping exists.
 */
using System;
using System.Runtime.Versioning;
using Android.Runtime;

namespace Java.Interop {
	internal class __TypeRegistrations {
		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (new string[]{ }, new Converter<string, Type>[]{ });
		}

		static Type Lookup (string[] mappings, string javaType)
		{
			var type = TypeManager.LookupTypeMapping (mappings, javaType);
			if (type == null) {
				return null;
			}
			return Type.GetType (type);
		}
	}
}
