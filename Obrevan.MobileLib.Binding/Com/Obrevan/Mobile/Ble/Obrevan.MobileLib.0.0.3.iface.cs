/*
 * Declares three bound Java interfaces for the library's BLE advertising format.
 * IObrevanBleAdvertisingFormat extends IObrevanBleGattServiceConfigProvider, so one format object
 * yields the parser, the scan filters and the GATT service configs together.
 * IObrevanBleAdvertisingParser turns a raw byte array into an ObrevanAdvertisingData value. Each
 * Register attribute ties a member to its Java name, its JNI signature and a handler on the
 * matching Invoker type.
 */
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Obrevan.Mobile.Ble {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.obrevan.mobile.ble']/interface[@name='ObrevanBleAdvertisingFormat']"
	[Register ("com/obrevan/mobile/ble/ObrevanBleAdvertisingFormat", "", "Com.Obrevan.Mobile.Ble.IObrevanBleAdvertisingFormatInvoker")]
	public partial interface IObrevanBleAdvertisingFormat : global::Com.Obrevan.Mobile.Ble.IObrevanBleGattServiceConfigProvider {

		/// <summary>
		/// Inherits ServiceConfigs from IObrevanBleGattServiceConfigProvider, so implementers must
		/// supply that as well as the two members here.
		/// </summary>
		IObrevanBleAdvertisingParser AdvertisingParser {
			[Register ("getAdvertisingParser", "()Lcom/obrevan/mobile/ble/ObrevanBleAdvertisingParser;", "GetGetAdvertisingParserHandler:Com.Obrevan.Mobile.Ble.IObrevanBleAdvertisingFormatInvoker, Obrevan.MobileLib.Binding")] get;
		}

		/// <summary>
		/// The java.util.List returned by getScanFilters is exposed as an IList of ScanFilter.
		/// </summary>
		IList<ScanFilter> ScanFilters {
			[Register ("getScanFilters", "()Ljava/util/List;", "GetGetScanFiltersHandler:Com.Obrevan.Mobile.Ble.IObrevanBleAdvertisingFormatInvoker, Obrevan.MobileLib.Binding")] get;
		}
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.obrevan.mobile.ble']/interface[@name='ObrevanBleAdvertisingParser']"
	[Register ("com/obrevan/mobile/ble/ObrevanBleAdvertisingParser", "", "Com.Obrevan.Mobile.Ble.IObrevanBleAdvertisingParserInvoker")]
	public partial interface IObrevanBleAdvertisingParser : global::Android.Runtime.IJavaObject {

		/// <summary>
		/// Takes one byte array and returns one parsed ObrevanAdvertisingData, and it is the only
		/// member a parser implementer must supply.
		/// </summary>
		[Register ("parseAdvertisingData", "([B)Lcom/obrevan/mobile/ble/ObrevanAdvertisingData;", "GetParseAdvertisingData_arrayBHandler:Com.Obrevan.Mobile.Ble.IObrevanBleAdvertisingParserInvoker, Obrevan.MobileLib.Binding")]
		ObrevanAdvertisingData ParseAdvertisingData (byte[] data);
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.obrevan.mobile.ble']/interface[@name='ObrevanBleGattServiceConfigProvider']"
	[Register ("com/obrevan/mobile/ble/ObrevanBleGattServiceConfigProvider", "", "Com.Obrevan.Mobile.Ble.IObrevanBleGattServiceConfigProviderInvoker")]
	public partial interface IObrevanBleGattServiceConfigProvider : global::Android.Runtime.IJavaObject {

		/// <summary>
		/// This is the only member of the base interface, so every advertising format object also
		/// answers this getter. The Java list maps to an IList of ObrevanBleGattServiceConfig.
		/// </summary>
		IList<ObrevanBleGattServiceConfig> ServiceConfigs {
			[Register ("getServiceConfigs", "()Ljava/util/List;", "GetGetServiceConfigsHandler:Com.Obrevan.Mobile.Ble.IObrevanBleGattServiceConfigProviderInvoker, Obrevan.MobileLib.Binding")] get;
		}
	}

}
