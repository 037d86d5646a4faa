/*
 * Binds the Java KeyManager interface, which gives .NET code an observable for key updates and
 * lookups of locally held KeyDetails.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Obrevan.Mobile.Manager {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.obrevan.mobile.manager']/interface[@name='KeyManager']"
	[Register ("com/obrevan/mobile/manager/KeyManager", "", "Com.Obrevan.Mobile.Manager.IKeyManagerInvoker")]
	public partial interface IKeyManager : global::Android.Runtime.IJavaObject {

		global::Com.Obrevan.Mobile.Utils.IObservable KeyUpdateObservable {
			[Register ("getKeyUpdateObservable", "()Lcom/obrevan/mobile/utils/Observable;", "GetGetKeyUpdateObservableHandler:Com.Obrevan.Mobile.Manager.IKeyManagerInvoker, Obrevan.MobileLib.Binding")] get;
		}

		/// <summary>
		/// Takes three strings in the Java order userId, lockId, keyId, as the three-string JNI
		/// signature shows, and returns one KeyDetails.
		/// </summary>
		[Register ("getLocalKey", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lcom/obrevan/mobile/model/KeyDetails;", "GetGetLocalKey_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler:Com.Obrevan.Mobile.Manager.IKeyManagerInvoker, Obrevan.MobileLib.Binding")]
		global::Com.Obrevan.Mobile.Model.KeyDetails GetLocalKey (string userId, string lockId, string keyId);

		/// <summary>
		/// Looks up by user only and returns a list, while GetLocalKey above narrows the lookup to
		/// a single key.
		/// </summary>
		[Register ("getLocalKeys", "(Ljava/lang/String;)Ljava/util/List;", "GetGetLocalKeys_Ljava_lang_String_Handler:Com.Obrevan.Mobile.Manager.IKeyManagerInvoker, Obrevan.MobileLib.Binding")]
		IList<global::Com.Obrevan.Mobile.Model.KeyDetails> GetLocalKeys (string userId);
	}

}
