/*
 * Binds the Java ObrevanEndpointConfig interface, whose two string getters are routed through
 * IObrevanEndpointConfigInvoker.
 */
using System;
using Android.Runtime;

namespace Com.Obrevan.Mobile {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.obrevan.mobile']/interface[@name='ObrevanEndpointConfig']"
	[Register ("com/obrevan/mobile/ObrevanEndpointConfig", "", "Com.Obrevan.Mobile.IObrevanEndpointConfigInvoker")]
	public partial interface IObrevanEndpointConfig : global::Android.Runtime.IJavaObject {

		/// <summary>
		/// Both getters take no arguments and return java.lang.String, as their
		/// ()Ljava/lang/String; signatures show.
		/// </summary>
		string BaseUri {
			[Register ("getBaseUri", "()Ljava/lang/String;", "GetGetBaseUriHandler:Com.Obrevan.Mobile.IObrevanEndpointConfigInvoker, Obrevan.MobileLib.Binding")] get;
		}

		string TenantId {
			[Register ("getTenantId", "()Ljava/lang/String;", "GetGetTenantIdHandler:Com.Obrevan.Mobile.IObrevanEndpointConfigInvoker, Obrevan.MobileLib.Binding")] get;
		}
	}

}
