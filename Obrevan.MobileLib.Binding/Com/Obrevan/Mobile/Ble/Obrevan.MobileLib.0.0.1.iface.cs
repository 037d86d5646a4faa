/*
 * Declares the C# face of a Java BLE lock scanner so .NET code can call it through the Android
 * runtime bridge. Each Register attribute pairs a member with its Java method name, its JNI
 * signature and a connector that names a handler on IBleLockScannerInvoker. Lock lookups come as
 * overload pairs keyed by a byte array or by a string. The byte-array forms are marked obsolete.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Obrevan.Mobile.Ble {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.obrevan.mobile.ble']/interface[@name='BleLockScanner']"
	[Register ("com/obrevan/mobile/ble/BleLockScanner", "", "Com.Obrevan.Mobile.Ble.IBleLockScannerInvoker")]
	public partial interface IBleLockScanner : global::Android.Runtime.IJavaObject {

		/// <summary>
		/// The Java getter returns java.util.Map, exposed here as a dictionary from string keys to
		/// BleLock values.
		/// </summary>
		IDictionary<string, global::Com.Obrevan.Mobile.Model.BleLock> Locks {
			[Register ("getLocks", "()Ljava/util/Map;", "GetGetLocksHandler:Com.Obrevan.Mobile.Ble.IBleLockScannerInvoker, Obrevan.MobileLib.Binding")] get;
		}

		global::Com.Obrevan.Mobile.Utils.IObservable LocksChangedObservable {
			[Register ("getLocksChangedObservable", "()Lcom/obrevan/mobile/utils/Observable;", "GetGetLocksChangedObservableHandler:Com.Obrevan.Mobile.Ble.IBleLockScannerInvoker, Obrevan.MobileLib.Binding")] get;
		}

		/// <summary>
		/// The ([B) signature means this overload takes a byte array. It shares the Java name
		/// getLock with the string overload below, and only the JNI signature tells the two apart.
		/// </summary>
		[Obsolete ("deprecated")]
		[Register ("getLock", "([B)Lcom/obrevan/mobile/model/BleLock;", "GetGetLock_arrayBHandler:Com.Obrevan.Mobile.Ble.IBleLockScannerInvoker, Obrevan.MobileLib.Binding")]
		global::Com.Obrevan.Mobile.Model.BleLock GetLock (byte[] lockId);

		[Register ("getLock", "(Ljava/lang/String;)Lcom/obrevan/mobile/model/BleLock;", "GetGetLock_Ljava_lang_String_Handler:Com.Obrevan.Mobile.Ble.IBleLockScannerInvoker, Obrevan.MobileLib.Binding")]
		global::Com.Obrevan.Mobile.Model.BleLock GetLock (string lockId);

		[Obsolete ("deprecated")]
		[Register ("getLocks", "([B)Ljava/util/List;", "GetGetLocks_arrayBHandler:Com.Obrevan.Mobile.Ble.IBleLockScannerInvoker, Obrevan.MobileLib.Binding")]
		IList<global::Com.Obrevan.Mobile.Model.BleLock> GetLocks (byte[] lockId);

		[Register ("getLocks", "(Ljava/lang/String;)Ljava/util/List;", "GetGetLocks_Ljava_lang_String_Handler:Com.Obrevan.Mobile.Ble.IBleLockScannerInvoker, Obrevan.MobileLib.Binding")]
		IList<global::Com.Obrevan.Mobile.Model.BleLock> GetLocks (string lockId);

		[Obsolete ("deprecated")]
		[Register ("isLockNearby", "([B)Z", "GetIsLockNearby_arrayBHandler:Com.Obrevan.Mobile.Ble.IBleLockScannerInvoker, Obrevan.MobileLib.Binding")]
		bool IsLockNearby (byte[] lockId);

		/// <summary>
		/// The ([BI)Z signature means this takes a byte array and an int and returns a Java
		/// boolean.
		/// </summary>
		[Obsolete ("deprecated")]
		[Register ("isLockNearby", "([BI)Z", "GetIsLockNearby_arrayBIHandler:Com.Obrevan.Mobile.Ble.IBleLockScannerInvoker, Obrevan.MobileLib.Binding")]
		bool IsLockNearby (byte[] lockId, int value);

		[Register ("isLockNearby", "(Ljava/lang/String;)Z", "GetIsLockNearby_Ljava_lang_String_Handler:Com.Obrevan.Mobile.Ble.IBleLockScannerInvoker, Obrevan.MobileLib.Binding")]
		bool IsLockNearby (string lockId);

		[Register ("isLockNearby", "(Ljava/lang/String;I)Z", "GetIsLockNearby_Ljava_lang_String_IHandler:Com.Obrevan.Mobile.Ble.IBleLockScannerInvoker, Obrevan.MobileLib.Binding")]
		bool IsLockNearby (string lockId, int value);

		/// <summary>
		/// Takes no arguments and returns the Java ObserverRegistration object as
		/// IObserverRegistration.
		/// </summary>
		[Register ("startForegroundScan", "()Lcom/obrevan/mobile/utils/ObserverRegistration;", "GetStartForegroundScanHandler:Com.Obrevan.Mobile.Ble.IBleLockScannerInvoker, Obrevan.MobileLib.Binding")]
		global::Com.Obrevan.Mobile.Utils.IObserverRegistration StartForegroundScan ();
	}

}
