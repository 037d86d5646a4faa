using System;
using System.Collections.Generic;
using Android.Runtime;
namespace Com.Obrevan.Mobile.Utils {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.obrevan.mobile.utils']/interface[@abstract='true' and @visibility='public'][@name='DynamicCommand']"
	[Register ("com/obrevan/mobile/utils/DynamicCommand", "", "Com.Obrevan.Mobile.Utils.IDynamicCommandInvoker")]
	public partial interface IDynamicCommand : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.obrevan.mobile.utils']/interface[@abstract='true' and @visibility='public'][@name='DynamicCommand']/method[@abstract='true' and @visibility='public'][@name='buildCommand' and count(parameter)=2 and parameter[1][@type='net.selvofen.mc.tlcp.manager.Session'] and parameter[2][@type='com.obrevan.mobile.model.CryptArtifactsMetaData']]"
		[Register ("buildCommand", "(Lnet/selvofen/mc/tlcp/manager/Session;Lcom/obrevan/mobile/model/CryptArtifactsMetaData;)Lnet/selvofen/mc/tlcp/model/Command;", "GetBuildCommand_Lnet_selvofen_mc_tlcp_manager_Session_Lcom_obrevan_mobile_model_CryptArtifactsMetaData_Handler:Com.Obrevan.Mobile.Utils.IDynamicCommandInvoker, Obrevan.MobileLib.Binding")]
		Net.Selvofen.MC.Tlcp.Model.Command BuildCommand (Net.Selvofen.MC.Tlcp.Manager.Session p0, Com.Obrevan.Mobile.Model.CryptArtifactsMetaData p1);
	}
	[Register ("com/obrevan/mobile/utils/Func", "", "Com.Obrevan.Mobile.Utils.IFuncInvoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] {"TRes", "TException extends java.lang.Exception"})]
	public partial interface IFunc : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		// TRes and TException are erased to java.lang.Object in the JNI signature, so callers must
		// convert the returned Object to the expected type themselves. The Java throws bound on
		// TException is not part of the C# signature.
		[Register ("invoke", "()Ljava/lang/Object;", "GetInvokeHandler:Com.Obrevan.Mobile.Utils.IFuncInvoker, Obrevan.MobileLib.Binding")]
		global::Java.Lang.Object Invoke ();
	}
	[Register ("com/obrevan/mobile/utils/Func1", "", "Com.Obrevan.Mobile.Utils.IFunc1Invoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T1", "TRes", "TException extends java.lang.Exception"})]
	public partial interface IFunc1 : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		// The argument and the result are both erased to Object, so any Java peer passes the
		// binding. A mismatch with T1 shows up only inside the Java implementation, at run time.
		[Register ("invoke", "(Ljava/lang/Object;)Ljava/lang/Object;", "GetInvoke_Ljava_lang_Object_Handler:Com.Obrevan.Mobile.Utils.IFunc1Invoker, Obrevan.MobileLib.Binding")]
		global::Java.Lang.Object Invoke (global::Java.Lang.Object p0);
	}
	[Register ("com/obrevan/mobile/utils/Func2", "", "Com.Obrevan.Mobile.Utils.IFunc2Invoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T1", "T2", "TRes", "TException extends java.lang.Exception"})]
	public partial interface IFunc2 : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		// Both arguments and the result are erased to Object. The pairing of p0 with T1 and p1
		// with T2 relies on their order alone.
		[Register ("invoke", "(Ljava/lang/Object;Ljava/lang/Object;)Ljava/lang/Object;", "GetInvoke_Ljava_lang_Object_Ljava_lang_Object_Handler:Com.Obrevan.Mobile.Utils.IFunc2Invoker, Obrevan.MobileLib.Binding")]
		global::Java.Lang.Object Invoke (global::Java.Lang.Object p0, global::Java.Lang.Object p1);
	}
	[Register ("com/obrevan/mobile/utils/Logger", "", "Com.Obrevan.Mobile.Utils.ILoggerInvoker")]
	public partial interface ILogger : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		/// <summary>
		/// The JNI signature string must match the Java method exactly, with the int first, then
		/// two Strings, then a Throwable. If the types change, the method lookup fails at run time,
		/// not at compile time. The Throwable argument can be null for calls that carry no
		/// exception.
		/// </summary>
		[Register ("println", "(ILjava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V", "GetPrintln_ILjava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_Handler:Com.Obrevan.Mobile.Utils.ILoggerInvoker, Obrevan.MobileLib.Binding")]
		void Println (int p0, string p1, string p2, global::Java.Lang.Throwable p3);
	}
	[Register ("com/obrevan/mobile/utils/Observable", "", "Com.Obrevan.Mobile.Utils.IObservableInvoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
	public partial interface IObservable : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		// The Java parameter type is Action1, and the erased T reaches the observer as Object. The
		// returned registration is Closeable. Disposing its C# wrapper releases only the JNI
		// reference and does not call Close.
		[Register ("addObserver", "(Lcom/obrevan/mobile/utils/Action1;)Lcom/obrevan/mobile/utils/ObserverRegistration;", "GetAddObserver_Lcom_obrevan_mobile_utils_Action1_Handler:Com.Obrevan.Mobile.Utils.IObservableInvoker, Obrevan.MobileLib.Binding")]
		global::Com.Obrevan.Mobile.Utils.IObserverRegistration AddObserver (global::Com.Obrevan.Mobile.Utils.IAction1 p0);
	}
	[Register ("com/obrevan/mobile/utils/ObserverRegistration", "", "Com.Obrevan.Mobile.Utils.IObserverRegistrationInvoker")]
	public partial interface IObserverRegistration : global::Java.IO.ICloseable {
		/// <summary>
		/// The new keyword hides ICloseable.Close because the Java interface redeclares close()
		/// itself. The Register attribute routes calls through this interface's invoker rather than
		/// the Closeable one.
		/// </summary>
		[Register ("close", "()V", "GetCloseHandler:Com.Obrevan.Mobile.Utils.IObserverRegistrationInvoker, Obrevan.MobileLib.Binding")]
		new void Close ();
	}
}
namespace Net.Selvofen.MC.Ble {
	// Metadata.xml XPath interface reference: path="/api/package[@name='net.selvofen.mc.ble']/interface[@abstract='true' and @visibility='public'][@name='BleScanner']"
	[Register ("net/selvofen/mc/ble/BleScanner", "", "Net.Selvofen.MC.Ble.IBleScannerInvoker")]
	public partial interface IBleScanner : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.ble']/interface[@abstract='true' and @visibility='public'][@name='BleScanner']/method[@abstract='true' and @visibility='public'][@name='scan' and count(parameter)=1 and parameter[1][@type='net.selvofen.mc.ble.BleScanner.ScanResultCallback']]"
		[Register ("scan", "(Lnet/selvofen/mc/ble/BleScanner$ScanResultCallback;)Lcom/obrevan/mobile/utils/ObserverRegistration;", "GetScan_Lnet_selvofen_mc_ble_BleScanner_ScanResultCallback_Handler:Net.Selvofen.MC.Ble.IBleScannerInvoker, Obrevan.MobileLib.Binding")]
		global::Com.Obrevan.Mobile.Utils.IObserverRegistration Scan (global::Net.Selvofen.MC.Ble.IBleScannerScanResultCallback p0);
	}
	// Metadata.xml XPath interface reference: path="/api/package[@name='net.selvofen.mc.ble']/interface[@abstract='true' and @visibility='public'][@name='BleScanner.ScanResultCallback']"
	[Register ("net/selvofen/mc/ble/BleScanner$ScanResultCallback", "", "Net.Selvofen.MC.Ble.IBleScannerScanResultCallbackInvoker")]
	public partial interface IBleScannerScanResultCallback : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.ble']/interface[@abstract='true' and @visibility='public'][@name='BleScanner.ScanResultCallback']/method[@abstract='true' and @visibility='public'][@name='onDeviceLost' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onDeviceLost", "(Ljava/lang/String;)V", "GetOnDeviceLost_Ljava_lang_String_Handler:Net.Selvofen.MC.Ble.IBleScannerScanResultCallbackInvoker, Obrevan.MobileLib.Binding")]
		void OnDeviceLost (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.ble']/interface[@abstract='true' and @visibility='public'][@name='BleScanner.ScanResultCallback']/method[@abstract='true' and @visibility='public'][@name='onScanResult' and count(parameter)=2 and parameter[1][@type='net.selvofen.mc.ble.GenericScanResult'] and parameter[2][@type='net.selvofen.mc.ble.BleScanner.CallbackType']]"
		[Register ("onScanResult", "(Lnet/selvofen/mc/ble/GenericScanResult;Lnet/selvofen/mc/ble/BleScanner$CallbackType;)V", "GetOnScanResult_Lnet_selvofen_mc_ble_GenericScanResult_Lnet_selvofen_mc_ble_BleScanner_CallbackType_Handler:Net.Selvofen.MC.Ble.IBleScannerScanResultCallbackInvoker, Obrevan.MobileLib.Binding")]
		void OnScanResult (global::Net.Selvofen.MC.Ble.IGenericScanResult p0, global::Net.Selvofen.MC.Ble.BleScannerCallbackType p1);
	}
	// Metadata.xml XPath interface reference: path="/api/package[@name='net.selvofen.mc.ble']/interface[@abstract='true' and @visibility='public'][@name='GenericBluetoothGattCharacteristic']"
	[Register ("net/selvofen/mc/ble/GenericBluetoothGattCharacteristic", "", "Net.Selvofen.MC.Ble.IGenericBluetoothGattCharacteristicInvoker")]
	public partial interface IGenericBluetoothGattCharacteristic : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		int Properties {
			// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.ble']/interface[@abstract='true' and @visibility='public'][@name='GenericBluetoothGattCharacteristic']/method[@abstract='true' and @visibility='public'][@name='getProperties' and count(parameter)=0]"
			[Register ("getProperties", "()I", "GetGetPropertiesHandler:Net.Selvofen.MC.Ble.IGenericBluetoothGattCharacteristicInvoker, Obrevan.MobileLib.Binding")]
			get;
		}

		/// <summary>
		/// The UUID comes through as a java.lang.String, not java.util.UUID. Compare it as text, so
		/// case and format must match what the Java side produces.
		/// </summary>
		string Uuid {
			// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.ble']/interface[@abstract='true' and @visibility='public'][@name='GenericBluetoothGattCharacteristic']/method[@abstract='true' and @visibility='public'][@name='getUuid' and count(parameter)=0]"
			[Register ("getUuid", "()Ljava/lang/String;", "GetGetUuidHandler:Net.Selvofen.MC.Ble.IGenericBluetoothGattCharacteristicInvoker, Obrevan.MobileLib.Binding")]
			get;
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.ble']/interface[@abstract='true' and @visibility='public'][@name='GenericBluetoothGattCharacteristic']/method[@abstract='true' and @visibility='public'][@name='getValue' and count(parameter)=0]"
		[Register ("getValue", "()[B", "GetGetValueHandler:Net.Selvofen.MC.Ble.IGenericBluetoothGattCharacteristicInvoker, Obrevan.MobileLib.Binding")]
		byte[] GetValue ();

		// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.ble']/interface[@abstract='true' and @visibility='public'][@name='GenericBluetoothGattCharacteristic']/method[@abstract='true' and @visibility='public'][@name='setValue' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("setValue", "([B)V", "GetSetValue_arrayBHandler:Net.Selvofen.MC.Ble.IGenericBluetoothGattCharacteristicInvoker, Obrevan.MobileLib.Binding")]
		void SetValue (byte[] p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.ble']/interface[@abstract='true' and @visibility='public'][@name='GenericBluetoothGattCharacteristic']/method[@abstract='true' and @visibility='public'][@name='setWriteType' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setWriteType", "(Z)V", "GetSetWriteType_ZHandler:Net.Selvofen.MC.Ble.IGenericBluetoothGattCharacteristicInvoker, Obrevan.MobileLib.Binding")]
		void SetWriteType (bool p0);
	}
	// Metadata.xml XPath interface reference: path="/api/package[@name='net.selvofen.mc.ble']/interface[@abstract='true' and @visibility='public'][@name='GenericScanResult']"
	[Register ("net/selvofen/mc/ble/GenericScanResult", "", "Net.Selvofen.MC.Ble.IGenericScanResultInvoker")]
	public partial interface IGenericScanResult : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		/// <summary>
		/// The address comes back as a Java String. It is the same kind of value that OnDeviceLost
		/// receives, so the two can be matched as strings.
		/// </summary>
		string Address {
			// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.ble']/interface[@abstract='true' and @visibility='public'][@name='GenericScanResult']/method[@abstract='true' and @visibility='public'][@name='getAddress' and count(parameter)=0]"
			[Register ("getAddress", "()Ljava/lang/String;", "GetGetAddressHandler:Net.Selvofen.MC.Ble.IGenericScanResultInvoker, Obrevan.MobileLib.Binding")]
			get;
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.ble']/interface[@abstract='true' and @visibility='public'][@name='GenericScanResult']/method[@abstract='true' and @visibility='public'][@name='getAdvertisingData' and count(parameter)=0]"
		[Register ("getAdvertisingData", "()[B", "GetGetAdvertisingDataHandler:Net.Selvofen.MC.Ble.IGenericScanResultInvoker, Obrevan.MobileLib.Binding")]
		byte[] GetAdvertisingData ();

		int Rssi {
			// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.ble']/interface[@abstract='true' and @visibility='public'][@name='GenericScanResult']/method[@abstract='true' and @visibility='public'][@name='getRssi' and count(parameter)=0]"
			[Register ("getRssi", "()I", "GetGetRssiHandler:Net.Selvofen.MC.Ble.IGenericScanResultInvoker, Obrevan.MobileLib.Binding")]
			get;
		}
	}
}
namespace Net.Selvofen.MC.Concurrent {
	// Metadata.xml XPath interface reference: path="/api/package[@name='net.selvofen.mc.concurrent']/interface[@abstract='true' and @visibility='public'][@name='AsyncExecutorFactory']"
	[Register ("net/selvofen/mc/concurrent/AsyncExecutorFactory", "", "Net.Selvofen.MC.Concurrent.IAsyncExecutorFactoryInvoker")]
	public partial interface IAsyncExecutorFactory : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.concurrent']/interface[@abstract='true' and @visibility='public'][@name='AsyncExecutorFactory']/method[@abstract='true' and @visibility='public'][@name='build' and count(parameter)=0]"
		[Register ("build", "()Ljava/util/concurrent/Executor;", "GetBuildHandler:Net.Selvofen.MC.Concurrent.IAsyncExecutorFactoryInvoker, Obrevan.MobileLib.Binding")]
		global::Java.Util.Concurrent.IExecutor Build ();
	}
}
namespace Net.Selvofen.MC.Diagnostics {
	// Metadata.xml XPath interface reference: path="/api/package[@name='net.selvofen.mc.diagnostics']/interface[@abstract='true' and @visibility='public'][@name='DiagnosticsHandler']"
	[Register ("net/selvofen/mc/diagnostics/DiagnosticsHandler", "", "Net.Selvofen.MC.Diagnostics.IDiagnosticsHandlerInvoker")]
	public partial interface IDiagnosticsHandler : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.diagnostics']/interface[@abstract='true' and @visibility='public'][@name='DiagnosticsHandler']/method[@abstract='true' and @visibility='public'][@name='createTrace' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("createTrace", "(Ljava/lang/String;)Lnet/selvofen/mc/diagnostics/Trace;", "GetCreateTrace_Ljava_lang_String_Handler:Net.Selvofen.MC.Diagnostics.IDiagnosticsHandlerInvoker, Obrevan.MobileLib.Binding")]
		global::Net.Selvofen.MC.Diagnostics.ITrace CreateTrace (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.diagnostics']/interface[@abstract='true' and @visibility='public'][@name='DiagnosticsHandler']/method[@abstract='true' and @visibility='public'][@name='logDiagnosticEvent' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("logDiagnosticEvent", "(Ljava/lang/String;)V", "GetLogDiagnosticEvent_Ljava_lang_String_Handler:Net.Selvofen.MC.Diagnostics.IDiagnosticsHandlerInvoker, Obrevan.MobileLib.Binding")]
		void LogDiagnosticEvent (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.diagnostics']/interface[@abstract='true' and @visibility='public'][@name='DiagnosticsHandler']/method[@abstract='true' and @visibility='public'][@name='logDiagnosticEvent' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("logDiagnosticEvent", "(Ljava/lang/String;Ljava/lang/String;)V", "GetLogDiagnosticEvent_Ljava_lang_String_Ljava_lang_String_Handler:Net.Selvofen.MC.Diagnostics.IDiagnosticsHandlerInvoker, Obrevan.MobileLib.Binding")]
		void LogDiagnosticEvent (string p0, string p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.diagnostics']/interface[@abstract='true' and @visibility='public'][@name='DiagnosticsHandler']/method[@abstract='true' and @visibility='public'][@name='logError' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.Map&lt;java.lang.String, java.lang.Object&gt;']]"
		[Register ("logError", "(Ljava/lang/String;Ljava/util/Map;)Ljava/lang/String;", "GetLogError_Ljava_lang_String_Ljava_util_Map_Handler:Net.Selvofen.MC.Diagnostics.IDiagnosticsHandlerInvoker, Obrevan.MobileLib.Binding")]
		string LogError (string p0, global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.diagnostics']/interface[@abstract='true' and @visibility='public'][@name='DiagnosticsHandler']/method[@abstract='true' and @visibility='public'][@name='logEvent' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.Map&lt;java.lang.String, java.lang.Object&gt;']]"
		[Register ("logEvent", "(Ljava/lang/String;Ljava/util/Map;)Ljava/lang/String;", "GetLogEvent_Ljava_lang_String_Ljava_util_Map_Handler:Net.Selvofen.MC.Diagnostics.IDiagnosticsHandlerInvoker, Obrevan.MobileLib.Binding")]
		string LogEvent (string p0, global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.diagnostics']/interface[@abstract='true' and @visibility='public'][@name='DiagnosticsHandler']/method[@abstract='true' and @visibility='public'][@name='logHandledException' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Throwable']]"
		[Register ("logHandledException", "(Ljava/lang/String;Ljava/lang/Throwable;)Ljava/lang/String;", "GetLogHandledException_Ljava_lang_String_Ljava_lang_Throwable_Handler:Net.Selvofen.MC.Diagnostics.IDiagnosticsHandlerInvoker, Obrevan.MobileLib.Binding")]
		string LogHandledException (string p0, global::Java.Lang.Throwable p1);
	}
	// Metadata.xml XPath interface reference: path="/api/package[@name='net.selvofen.mc.diagnostics']/interface[@abstract='true' and @visibility='public'][@name='Trace']"
	[Register ("net/selvofen/mc/diagnostics/Trace", "", "Net.Selvofen.MC.Diagnostics.ITraceInvoker")]
	public partial interface ITrace : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.diagnostics']/interface[@abstract='true' and @visibility='public'][@name='Trace']/method[@abstract='true' and @visibility='public'][@name='putAttribute' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("putAttribute", "(Ljava/lang/String;Ljava/lang/String;)V", "GetPutAttribute_Ljava_lang_String_Ljava_lang_String_Handler:Net.Selvofen.MC.Diagnostics.ITraceInvoker, Obrevan.MobileLib.Binding")]
		void PutAttribute (string p0, string p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.diagnostics']/interface[@abstract='true' and @visibility='public'][@name='Trace']/method[@abstract='true' and @visibility='public'][@name='start' and count(parameter)=0]"
		[Register ("start", "()V", "GetStartHandler:Net.Selvofen.MC.Diagnostics.ITraceInvoker, Obrevan.MobileLib.Binding")]
		void Start ();

		// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.diagnostics']/interface[@abstract='true' and @visibility='public'][@name='Trace']/method[@abstract='true' and @visibility='public'][@name='stop' and count(parameter)=0]"
		[Register ("stop", "()V", "GetStopHandler:Net.Selvofen.MC.Diagnostics.ITraceInvoker, Obrevan.MobileLib.Binding")]
		void Stop ();
	}
}
namespace Net.Selvofen.MC.Manager {
	// Metadata.xml XPath interface reference: path="/api/package[@name='net.selvofen.mc.manager']/interface[@abstract='true' and @visibility='public'][@name='DeviceManager']"
	[Register ("net/selvofen/mc/manager/DeviceManager", "", "Net.Selvofen.MC.Manager.IDeviceManagerInvoker")]
	public partial interface IDeviceManager : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		/// <summary>
		/// The property is read-only because only getClientInfo is bound. Each read crosses JNI, so
		/// cache the value if you use it repeatedly.
		/// </summary>
		global::Net.Selvofen.MC.Model.ClientInfo ClientInfo {
			// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.manager']/interface[@abstract='true' and @visibility='public'][@name='DeviceManager']/method[@abstract='true' and @visibility='public'][@name='getClientInfo' and count(parameter)=0]"
			[Register ("getClientInfo", "()Lnet/selvofen/mc/model/ClientInfo;", "GetGetClientInfoHandler:Net.Selvofen.MC.Manager.IDeviceManagerInvoker, Obrevan.MobileLib.Binding")]
			get;
		}

		/// <summary>
		/// The property name comes from the Java getDeviceId getter, with the get prefix dropped.
		/// Renaming it on the C# side does not change the JNI lookup, which uses the name given in
		/// Register.
		/// </summary>
		string DeviceId {
			// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.manager']/interface[@abstract='true' and @visibility='public'][@name='DeviceManager']/method[@abstract='true' and @visibility='public'][@name='getDeviceId' and count(parameter)=0]"
			[Register ("getDeviceId", "()Ljava/lang/String;", "GetGetDeviceIdHandler:Net.Selvofen.MC.Manager.IDeviceManagerInvoker, Obrevan.MobileLib.Binding")]
			get;
		}

		/// <summary>
		/// Each read is a separate JNI call into the Java getter, and the value is not cached here.
		/// </summary>
		string DeviceName {
			// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.manager']/interface[@abstract='true' and @visibility='public'][@name='DeviceManager']/method[@abstract='true' and @visibility='public'][@name='getDeviceName' and count(parameter)=0]"
			[Register ("getDeviceName", "()Ljava/lang/String;", "GetGetDeviceNameHandler:Net.Selvofen.MC.Manager.IDeviceManagerInvoker, Obrevan.MobileLib.Binding")]
			get;
		}

		/// <summary>
		/// A Java isX getter with a ()Z signature keeps its Is prefix as the C# property name. Each
		/// read calls the Java getter again, so the value can differ between reads.
		/// </summary>
		bool IsDeviceProtected {
			// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.manager']/interface[@abstract='true' and @visibility='public'][@name='DeviceManager']/method[@abstract='true' and @visibility='public'][@name='isDeviceProtected' and count(parameter)=0]"
			[Register ("isDeviceProtected", "()Z", "GetIsDeviceProtectedHandler:Net.Selvofen.MC.Manager.IDeviceManagerInvoker, Obrevan.MobileLib.Binding")]
			get;
		}

		/// <summary>
		/// Each read returns the current state from Java, so one read can differ from the next.
		/// Read it once if a single consistent answer is needed.
		/// </summary>
		bool IsInLockScreen {
			// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.manager']/interface[@abstract='true' and @visibility='public'][@name='DeviceManager']/method[@abstract='true' and @visibility='public'][@name='isInLockScreen' and count(parameter)=0]"
			[Register ("isInLockScreen", "()Z", "GetIsInLockScreenHandler:Net.Selvofen.MC.Manager.IDeviceManagerInvoker, Obrevan.MobileLib.Binding")]
			get;
		}

		/// <summary>
		/// The locale is returned as a plain String, not a java.util.Locale. Its format is whatever
		/// the Java side produces.
		/// </summary>
		string Locale {
			// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.manager']/interface[@abstract='true' and @visibility='public'][@name='DeviceManager']/method[@abstract='true' and @visibility='public'][@name='getLocale' and count(parameter)=0]"
			[Register ("getLocale", "()Ljava/lang/String;", "GetGetLocaleHandler:Net.Selvofen.MC.Manager.IDeviceManagerInvoker, Obrevan.MobileLib.Binding")]
			get;
		}

		/// <summary>
		/// The capitalisation mirrors the Java getter name, getOSBuildNumber. It differs from
		/// OsReleaseVersion below because each follows its own Java name.
		/// </summary>
		string OSBuildNumber {
			// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.manager']/interface[@abstract='true' and @visibility='public'][@name='DeviceManager']/method[@abstract='true' and @visibility='public'][@name='getOSBuildNumber' and count(parameter)=0]"
			[Register ("getOSBuildNumber", "()Ljava/lang/String;", "GetGetOSBuildNumberHandler:Net.Selvofen.MC.Manager.IDeviceManagerInvoker, Obrevan.MobileLib.Binding")]
			get;
		}

		/// <summary>
		/// The name keeps the Java casing of getOsReleaseVersion. Align it with OSBuildNumber only
		/// through metadata, because the Register name must stay the Java one.
		/// </summary>
		string OsReleaseVersion {
			// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.manager']/interface[@abstract='true' and @visibility='public'][@name='DeviceManager']/method[@abstract='true' and @visibility='public'][@name='getOsReleaseVersion' and count(parameter)=0]"
			[Register ("getOsReleaseVersion", "()Ljava/lang/String;", "GetGetOsReleaseVersionHandler:Net.Selvofen.MC.Manager.IDeviceManagerInvoker, Obrevan.MobileLib.Binding")]
			get;
		}
	}
	// Metadata.xml XPath interface reference: path="/api/package[@name='net.selvofen.mc.manager']/interface[@abstract='true' and @visibility='public'][@name='PassThroughConsumer']"
	[Register ("net/selvofen/mc/manager/PassThroughConsumer", "", "Net.Selvofen.MC.Manager.IPassThroughConsumerInvoker")]
	public partial interface IPassThroughConsumer : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.manager']/interface[@abstract='true' and @visibility='public'][@name='PassThroughConsumer']/method[@abstract='true' and @visibility='public'][@name='consume' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.List&lt;net.selvofen.mc.tlcp.model.PassThroughRecord&gt;']]"
		[Register ("consume", "(Ljava/lang/String;Ljava/util/List;)V", "GetConsume_Ljava_lang_String_Ljava_util_List_Handler:Net.Selvofen.MC.Manager.IPassThroughConsumerInvoker, Obrevan.MobileLib.Binding")]
		void Consume (string p0, global::System.Collections.Generic.IList<global::Net.Selvofen.MC.Tlcp.Model.PassThroughRecord> p1);
	}
}
