/*
 * Tells the Android type manager which .NET types stand for nested Java classes in two Java
 * packages, so an incoming Java object of such a class gets the right wrapper. RegisterPackages
 * pairs each package prefix with the lookup function at the same index. Each lookup builds its
 * table of "javaName:ManagedName" pairs on its first call and then resolves the name through
 * Lookup.
 */
using Android.Runtime;

namespace Java.Interop {
	internal class __TypeRegistrations {

		static string[] package_com_obrevan_mobile_manager_mappings;

		static string[] package_net_selvofen_mc_ble_mappings;

		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (
				new [] {
					"com/obrevan/mobile/manager",
					"net/selvofen/mc/ble"
				},
				new System.Converter<string, System.Type> [] {
					lookup_com_obrevan_mobile_manager_package,
					lookup_net_selvofen_mc_ble_package
				});
		}

		#region package manager

		static System.Type Lookup (string[] mappings, string javaType)
		{
			var resolved = TypeManager.LookupTypeMapping (mappings, javaType);
			// A JNI name missing from the table gives null, and Type.GetType also gives null when
			// the managed name cannot be loaded.
			return resolved == null ? null : System.Type.GetType (resolved);
		}

		static System.Type lookup_com_obrevan_mobile_manager_package (string klass)
		{
			if (package_com_obrevan_mobile_manager_mappings == null)
				package_com_obrevan_mobile_manager_mappings = new [] {
					"com/obrevan/mobile/manager/KeyManager$KeyChangedEvent:Com.Obrevan.Mobile.Manager.KeyManagerKeyChangedEvent",
					"com/obrevan/mobile/manager/KeyManager$KeyChangedType:Com.Obrevan.Mobile.Manager.KeyManagerKeyChangedType"
				};
			return Lookup (package_com_obrevan_mobile_manager_mappings, klass);
		}

		static System.Type lookup_net_selvofen_mc_ble_package (string klass)
		{
			if (package_net_selvofen_mc_ble_mappings == null)
				package_net_selvofen_mc_ble_mappings = new [] {
					"net/selvofen/mc/ble/BleScanner$CallbackType:Net.Selvofen.MC.Ble.BleScannerCallbackType"
				};
			return Lookup (package_net_selvofen_mc_ble_mappings, klass);
		}

		#endregion
	}
}
