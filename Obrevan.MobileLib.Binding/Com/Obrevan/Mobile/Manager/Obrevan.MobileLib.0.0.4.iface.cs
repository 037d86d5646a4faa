/*
 * Binds the Java SupportManager interface, which exposes one read-only string through the runtime
 * bridge.
 */
using System;
using Android.Runtime;

namespace Com.Obrevan.Mobile.Manager {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.obrevan.mobile.manager']/interface[@name='SupportManager']"
	[Register ("com/obrevan/mobile/manager/SupportManager", "", "Com.Obrevan.Mobile.Manager.ISupportManagerInvoker")]
	public partial interface ISupportManager : global::Android.Runtime.IJavaObject {

		/// <summary>
		/// Getter only: the Java method takes no arguments and returns java.lang.String.
		/// </summary>
		string EnvironmentInfos {
			[Register ("getEnvironmentInfos", "()Ljava/lang/String;", "GetGetEnvironmentInfosHandler:Com.Obrevan.Mobile.Manager.ISupportManagerInvoker, Obrevan.MobileLib.Binding")] get;
		}
	}

}
