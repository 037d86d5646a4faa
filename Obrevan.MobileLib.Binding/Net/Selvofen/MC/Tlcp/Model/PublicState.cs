/*
 * Wraps a Java model class so .NET code can build it and read its fields. Each property or method
 * calls the matching Java getter through the shared _members table and converts the returned JNI
 * reference into a managed value. The other direction uses the static n_ methods: when Java calls
 * a getter on an object backed by a managed subclass, the runtime gets a delegate from the handler
 * named in the Register attribute. That delegate finds the managed peer, reads the overridable
 * property and hands a JNI reference back. The public constructor turns its fifteen arguments into
 * JNI values, creates the Java object and binds it to this wrapper.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Net.Selvofen.MC.Tlcp.Model {
	// Metadata.xml XPath class reference: path="/api/package[@name='net.selvofen.mc.tlcp.model']/class[@name='PublicState']"
	[global::Android.Runtime.Register ("net/selvofen/mc/tlcp/model/PublicState", DoNotGenerateAcw=true)]
	public class PublicState : global::Net.Selvofen.MC.Tlcp.Model.Entity {
		/// <summary>
		/// Returns the JNI class handle that _members resolves for the Java class named in its
		/// constructor, for other code that needs the raw class reference.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Supplies PublicState's Java class to the Java.Lang.Object members that override it, so
		/// lookups made at this level use this class rather than the base Entity class.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Pairs with ThresholdClass to report the managed type this binding level stands for, as
		/// opposed to the runtime type of a subclass instance.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return typeof (PublicState); }
		}

		/// <summary>
		/// Holds the method and constructor lookups for this Java class, shared by every instance
		/// and every invoke below, keyed by the JNI type name passed here.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/selvofen/mc/tlcp/model/PublicState", typeof (PublicState));
		/// <summary>
		/// Exposes the shared lookup table so the base class resolves calls against PublicState
		/// instead of Entity.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer says whether this wrapper takes over
		/// the given reference or leaves it with the caller.
		/// </summary>
		protected PublicState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Caches the callback delegate so it is built only once, on the first request for this
		/// getter's handler.
		/// </summary>
		static Delegate cb_getDeviceSerialNo;
#pragma warning disable 0169
		/// <summary>
		/// Reached through the name in the getDeviceSerialNo Register attribute. It builds the
		/// JNI-callable wrapper around n_GetDeviceSerialNo on the first call and returns the same
		/// cached delegate on each later call.
		/// </summary>
		static Delegate GetGetDeviceSerialNoHandler ()
		{
			if (cb_getDeviceSerialNo == null)
				cb_getDeviceSerialNo = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDeviceSerialNo);
			return cb_getDeviceSerialNo;
		}

		/// <summary>
		/// Runs when Java calls getDeviceSerialNo on a managed-backed object. It finds the managed
		/// peer for native__this without taking ownership of that reference and reads the possibly
		/// overridden property. The result goes back to Java as a newly created Java string.
		/// </summary>
		static IntPtr n_GetDeviceSerialNo (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (Java.Lang.Object.GetObject<Net.Selvofen.MC.Tlcp.Model.PublicState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).DeviceSerialNo);
		}

		/// <summary>
		/// Holds the cached delegate for getFwBuildString, following the same pattern as the
		/// serial-number callback.
		/// </summary>
		static Delegate cb_getFwBuildString;
#pragma warning disable 0169
		static Delegate GetGetFwBuildStringHandler ()
		{
			if (cb_getFwBuildString == null)
				cb_getFwBuildString = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetFwBuildString);
			return cb_getFwBuildString;
		}

		/// <summary>
		/// Turns the managed FwBuildString result into a new Java string reference for the calling
		/// Java code.
		/// </summary>
		static IntPtr n_GetFwBuildString (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (Java.Lang.Object.GetObject<Net.Selvofen.MC.Tlcp.Model.PublicState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).FwBuildString);
		}

		static Delegate cb_getFwType;
#pragma warning disable 0169
		static Delegate GetGetFwTypeHandler ()
		{
			if (cb_getFwType == null)
				cb_getFwType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetFwType);
			return cb_getFwType;
		}

		/// <summary>
		/// Returns FwType to Java as a new Java string, in the same way as the other string
		/// getters.
		/// </summary>
		static IntPtr n_GetFwType (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (Java.Lang.Object.GetObject<Net.Selvofen.MC.Tlcp.Model.PublicState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).FwType);
		}

		static Delegate cb_getFwVersionInt;
#pragma warning disable 0169
		static Delegate GetGetFwVersionIntHandler ()
		{
			if (cb_getFwVersionInt == null)
				cb_getFwVersionInt = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetFwVersionInt);
			return cb_getFwVersionInt;
		}

		/// <summary>
		/// FwVersionInt is already a Java.Lang.Long wrapper, so this hands Java a local reference
		/// to that existing object instead of building a string.
		/// </summary>
		static IntPtr n_GetFwVersionInt (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<Net.Selvofen.MC.Tlcp.Model.PublicState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).FwVersionInt);
		}

		static Delegate cb_getLockMode;
#pragma warning disable 0169
		static Delegate GetGetLockModeHandler ()
		{
			if (cb_getLockMode == null)
				cb_getLockMode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetLockMode);
			return cb_getLockMode;
		}

		/// <summary>
		/// LockMode is a primitive int, so it goes back to Java as is, with no reference to create
		/// or release; the delegate type differs from the object getters for the same reason.
		/// </summary>
		static int n_GetLockMode (IntPtr jnienv, IntPtr native__this)
		{
			return Java.Lang.Object.GetObject<Net.Selvofen.MC.Tlcp.Model.PublicState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).LockMode;
		}

		static Delegate cb_getManufacturerId;
#pragma warning disable 0169
		static Delegate GetGetManufacturerIdHandler ()
		{
			if (cb_getManufacturerId == null)
				cb_getManufacturerId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetManufacturerId);
			return cb_getManufacturerId;
		}

		/// <summary>
		/// ManufacturerId is a Java.Lang.Integer wrapper, so Java gets a local reference to it in
		/// the same way as FwVersionInt.
		/// </summary>
		static IntPtr n_GetManufacturerId (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<Net.Selvofen.MC.Tlcp.Model.PublicState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ManufacturerId);
		}

		static Delegate cb_getMeasurements;
#pragma warning disable 0169
		static Delegate GetGetMeasurementsHandler ()
		{
			if (cb_getMeasurements == null)
				cb_getMeasurements = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMeasurements);
			return cb_getMeasurements;
		}

		/// <summary>
		/// JavaList turns the managed Measurement list into a Java List reference, which is what
		/// the getMeasurements signature returns.
		/// </summary>
		static IntPtr n_GetMeasurements (IntPtr jnienv, IntPtr native__this)
		{
			return global::Android.Runtime.JavaList<global::Net.Selvofen.MC.Tlcp.Model.Measurement>.ToLocalJniHandle (Java.Lang.Object.GetObject<Net.Selvofen.MC.Tlcp.Model.PublicState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Measurements);
		}

		static Delegate cb_getModelName;
#pragma warning disable 0169
		static Delegate GetGetModelNameHandler ()
		{
			if (cb_getModelName == null)
				cb_getModelName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetModelName);
			return cb_getModelName;
		}

		static IntPtr n_GetModelName (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (Java.Lang.Object.GetObject<Net.Selvofen.MC.Tlcp.Model.PublicState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ModelName);
		}

		static Delegate cb_getNofPushRecords;
#pragma warning disable 0169
		static Delegate GetGetNofPushRecordsHandler ()
		{
			if (cb_getNofPushRecords == null)
				cb_getNofPushRecords = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetNofPushRecords);
			return cb_getNofPushRecords;
		}

		/// <summary>
		/// NofPushRecords is an int and goes back to Java directly, like LockMode and
		/// ProtocolVersion.
		/// </summary>
		static int n_GetNofPushRecords (IntPtr jnienv, IntPtr native__this)
		{
			return Java.Lang.Object.GetObject<Net.Selvofen.MC.Tlcp.Model.PublicState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).NofPushRecords;
		}

		static Delegate cb_getNow;
#pragma warning disable 0169
		static Delegate GetGetNowHandler ()
		{
			if (cb_getNow == null)
				cb_getNow = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetNow);
			return cb_getNow;
		}

		/// <summary>
		/// Now is a bound TkDateTime object, so Java receives a local reference to its Java side.
		/// </summary>
		static IntPtr n_GetNow (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<Net.Selvofen.MC.Tlcp.Model.PublicState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Now);
		}

		static Delegate cb_getProtocolVersion;
#pragma warning disable 0169
		static Delegate GetGetProtocolVersionHandler ()
		{
			if (cb_getProtocolVersion == null)
				cb_getProtocolVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetProtocolVersion);
			return cb_getProtocolVersion;
		}

		/// <summary>
		/// Returns the primitive ProtocolVersion value to Java unchanged.
		/// </summary>
		static int n_GetProtocolVersion (IntPtr jnienv, IntPtr native__this)
		{
			return Java.Lang.Object.GetObject<Net.Selvofen.MC.Tlcp.Model.PublicState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ProtocolVersion;
		}

		static Delegate cb_getRevocationListSerialNumber;
#pragma warning disable 0169
		static Delegate GetGetRevocationListSerialNumberHandler ()
		{
			if (cb_getRevocationListSerialNumber == null)
				cb_getRevocationListSerialNumber = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetRevocationListSerialNumber);
			return cb_getRevocationListSerialNumber;
		}

		static IntPtr n_GetRevocationListSerialNumber (IntPtr jnienv, IntPtr native__this)
		{
			// Returns RevocationListSerialNumber to Java as a local reference to its
			// Java.Lang.Long object.
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<Net.Selvofen.MC.Tlcp.Model.PublicState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).RevocationListSerialNumber);
		}

		static Delegate cb_getTlcpBuildString;
#pragma warning disable 0169
		static Delegate GetGetTlcpBuildStringHandler ()
		{
			if (cb_getTlcpBuildString == null)
				cb_getTlcpBuildString = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTlcpBuildString);
			return cb_getTlcpBuildString;
		}

		static IntPtr n_GetTlcpBuildString (IntPtr jnienv, IntPtr native__this)
		{
			// Returns TlcpBuildString to Java as a new Java string.
			return JNIEnv.NewString (Java.Lang.Object.GetObject<Net.Selvofen.MC.Tlcp.Model.PublicState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).TlcpBuildString);
		}

		static Delegate cb_getId;
#pragma warning disable 0169
		static Delegate GetGetIdHandler ()
		{
			if (cb_getId == null)
				cb_getId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetId);
			return cb_getId;
		}

		/// <summary>
		/// GetId returns a managed byte array, so NewArray builds a new Java byte[] with its
		/// contents before it goes back to Java.
		/// </summary>
		static IntPtr n_GetId (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewArray (Java.Lang.Object.GetObject<Net.Selvofen.MC.Tlcp.Model.PublicState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetId ());
		}

		static Delegate cb_isBound;
#pragma warning disable 0169
		static Delegate GetIsBoundHandler ()
		{
			if (cb_isBound == null)
				cb_isBound = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_IsBound);
			return cb_isBound;
		}

		/// <summary>
		/// IsBound is a method here rather than a property, so the callback calls IsBound() and
		/// returns a local reference to the resulting Java.Lang.Boolean.
		/// </summary>
		static IntPtr n_IsBound (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<Net.Selvofen.MC.Tlcp.Model.PublicState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsBound ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.tlcp.model']/class[@name='PublicState']/method[@name='<init>' and count(parameter)=15 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='net.selvofen.mc.tlcp.model.TkDateTime'] and parameter[6][@type='java.lang.Boolean'] and parameter[7][@type='java.lang.Long'] and parameter[8][@type='java.util.List&lt;net.selvofen.mc.tlcp.model.Measurement&gt;'] and parameter[9][@type='java.lang.Integer'] and parameter[10][@type='java.lang.String'] and parameter[11][@type='java.lang.Long'] and parameter[12][@type='java.lang.String'] and parameter[13][@type='java.lang.String'] and parameter[14][@type='java.lang.String'] and parameter[15][@type='java.lang.String']]"
		[Register (".ctor", "([BIIILnet/selvofen/mc/tlcp/model/TkDateTime;Ljava/lang/Boolean;Ljava/lang/Long;Ljava/util/List;Ljava/lang/Integer;Ljava/lang/String;Ljava/lang/Long;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe PublicState (byte[] id, int protocolVersion, int lockMode, int nofPushRecords, global::Net.Selvofen.MC.Tlcp.Model.TkDateTime now, global::Java.Lang.Boolean isBound, global::Java.Lang.Long revocationListSerialNumber, global::System.Collections.Generic.IList<global::Net.Selvofen.MC.Tlcp.Model.Measurement> measurements, global::Java.Lang.Integer manufacturerId, string fwType, global::Java.Lang.Long fwVersionInt, string fwBuildString, string tlcpBuildString, string modelName, string deviceSerialNo) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means a Java instance is attached to this peer.
			// Returning here keeps the constructor from creating a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			// Java cannot take managed arrays, strings or lists directly, so each is turned into a
			// JNI local reference before the call. These references are released in the finally
			// block.
			IntPtr native_id = JNIEnv.NewArray (id);
			// The measurements list becomes a Java List reference for the eighth constructor
			// parameter.
			IntPtr native_measurements = global::Android.Runtime.JavaList<global::Net.Selvofen.MC.Tlcp.Model.Measurement>.ToLocalJniHandle (measurements);
			// The five string parameters each get their own Java string reference, in the
			// positions the signature gives them.
			IntPtr native_fwType = JNIEnv.NewString (fwType);
			IntPtr native_fwBuildString = JNIEnv.NewString (fwBuildString);
			IntPtr native_tlcpBuildString = JNIEnv.NewString (tlcpBuildString);
			IntPtr native_modelName = JNIEnv.NewString (modelName);
			IntPtr native_deviceSerialNo = JNIEnv.NewString (deviceSerialNo);
			try {
				// The fifteen slots must follow the JNI signature's parameter order exactly:
				// byte[], three ints, TkDateTime, Boolean, Long, List, Integer, String, Long and
				// four Strings. A slot in the wrong place would pass a value of the wrong type to
				// the Java constructor.
				JniArgumentValue* __args = stackalloc JniArgumentValue [15];
				__args [0] = new JniArgumentValue (native_id);
				__args [1] = new JniArgumentValue (protocolVersion);
				__args [2] = new JniArgumentValue (lockMode);
				__args [3] = new JniArgumentValue (nofPushRecords);
				// Object arguments pass their existing Java handle, and a null argument becomes
				// IntPtr.Zero, which Java sees as null.
				__args [4] = new JniArgumentValue ((now == null) ? IntPtr.Zero : ((global::Java.Lang.Object) now).Handle);
				__args [5] = new JniArgumentValue ((isBound == null) ? IntPtr.Zero : ((global::Java.Lang.Object) isBound).Handle);
				__args [6] = new JniArgumentValue ((revocationListSerialNumber == null) ? IntPtr.Zero : ((global::Java.Lang.Object) revocationListSerialNumber).Handle);
				__args [7] = new JniArgumentValue (native_measurements);
				__args [8] = new JniArgumentValue ((manufacturerId == null) ? IntPtr.Zero : ((global::Java.Lang.Object) manufacturerId).Handle);
				__args [9] = new JniArgumentValue (native_fwType);
				__args [10] = new JniArgumentValue ((fwVersionInt == null) ? IntPtr.Zero : ((global::Java.Lang.Object) fwVersionInt).Handle);
				__args [11] = new JniArgumentValue (native_fwBuildString);
				__args [12] = new JniArgumentValue (native_tlcpBuildString);
				__args [13] = new JniArgumentValue (native_modelName);
				__args [14] = new JniArgumentValue (native_deviceSerialNo);
				// Starts creating the Java object for the runtime type of this wrapper, so a
				// managed subclass gets an instance of its own Java class.
				var __r = _members.InstanceMethods.StartCreateInstance ("([BIIILnet/selvofen/mc/tlcp/model/TkDateTime;Ljava/lang/Boolean;Ljava/lang/Long;Ljava/util/List;Ljava/lang/Integer;Ljava/lang/String;Ljava/lang/Long;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", this.GetType (), __args);
				// Binds the new Java object to this wrapper and takes ownership of the local
				// reference. This must happen before the finish step, which runs against this
				// peer.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes construction with the same signature and argument block used to start
				// it.
				_members.InstanceMethods.FinishCreateInstance ("([BIIILnet/selvofen/mc/tlcp/model/TkDateTime;Ljava/lang/Boolean;Ljava/lang/Long;Ljava/util/List;Ljava/lang/Integer;Ljava/lang/String;Ljava/lang/Long;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				// Copies the Java array back into the managed id array, so any change the Java
				// constructor made to the bytes shows up in the caller's array.
				if (id != null) {
					JNIEnv.CopyArray (native_id, id);
					JNIEnv.DeleteLocalRef (native_id);
				}
				// Releases the temporary list and string references. The Java object holds its own
				// references to whatever it kept, so these are no longer needed.
				JNIEnv.DeleteLocalRef (native_measurements);
				JNIEnv.DeleteLocalRef (native_fwType);
				JNIEnv.DeleteLocalRef (native_fwBuildString);
				JNIEnv.DeleteLocalRef (native_tlcpBuildString);
				JNIEnv.DeleteLocalRef (native_modelName);
				JNIEnv.DeleteLocalRef (native_deviceSerialNo);
				// Keeps the managed arguments reachable until the call has finished, so the Java
				// handles taken from them stay valid during construction.
				GC.KeepAlive (id);
				GC.KeepAlive (now);
				GC.KeepAlive (isBound);
				GC.KeepAlive (revocationListSerialNumber);
				GC.KeepAlive (measurements);
				GC.KeepAlive (manufacturerId);
				GC.KeepAlive (fwVersionInt);
			}
		}

		/// <summary>
		/// Calls the Java getter virtually, so an override on the Java side or in a managed
		/// subclass is honoured. TransferLocalRef lets the string conversion release the returned
		/// reference.
		/// </summary>
		public virtual unsafe string DeviceSerialNo {
			// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.tlcp.model']/class[@name='PublicState']/method[@name='getDeviceSerialNo' and count(parameter)=0]"
			[Register ("getDeviceSerialNo", "()Ljava/lang/String;", "GetGetDeviceSerialNoHandler")]
			get {
				// Method lookups are keyed by the method name and its JNI signature joined by a
				// dot, and the same format is used in every getter below.
				const string __id = "getDeviceSerialNo.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public virtual unsafe string FwBuildString {
			// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.tlcp.model']/class[@name='PublicState']/method[@name='getFwBuildString' and count(parameter)=0]"
			[Register ("getFwBuildString", "()Ljava/lang/String;", "GetGetFwBuildStringHandler")]
			get {
				const string __id = "getFwBuildString.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public virtual unsafe string FwType {
			// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.tlcp.model']/class[@name='PublicState']/method[@name='getFwType' and count(parameter)=0]"
			[Register ("getFwType", "()Ljava/lang/String;", "GetGetFwTypeHandler")]
			get {
				const string __id = "getFwType.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Returns a Java.Lang.Long rather than a long, so a Java null from the getter can come
		/// back as null.
		/// </summary>
		public virtual unsafe global::Java.Lang.Long FwVersionInt {
			// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.tlcp.model']/class[@name='PublicState']/method[@name='getFwVersionInt' and count(parameter)=0]"
			[Register ("getFwVersionInt", "()Ljava/lang/Long;", "GetGetFwVersionIntHandler")]
			get {
				const string __id = "getFwVersionInt.()Ljava/lang/Long;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The primitive int getter uses the Int32 invoke and returns its result without any handle
		/// conversion.
		/// </summary>
		public virtual unsafe int LockMode {
			// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.tlcp.model']/class[@name='PublicState']/method[@name='getLockMode' and count(parameter)=0]"
			[Register ("getLockMode", "()I", "GetGetLockModeHandler")]
			get {
				const string __id = "getLockMode.()I";
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// A Java.Lang.Integer keeps the Java value nullable, unlike the int-typed getters.
		/// </summary>
		public virtual unsafe global::Java.Lang.Integer ManufacturerId {
			// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.tlcp.model']/class[@name='PublicState']/method[@name='getManufacturerId' and count(parameter)=0]"
			[Register ("getManufacturerId", "()Ljava/lang/Integer;", "GetGetManufacturerIdHandler")]
			get {
				const string __id = "getManufacturerId.()Ljava/lang/Integer;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The Java List reference that comes back is turned into a managed IList of Measurement by
		/// JavaList.FromJniHandle, which takes over the local reference.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<global::Net.Selvofen.MC.Tlcp.Model.Measurement> Measurements {
			// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.tlcp.model']/class[@name='PublicState']/method[@name='getMeasurements' and count(parameter)=0]"
			[Register ("getMeasurements", "()Ljava/util/List;", "GetGetMeasurementsHandler")]
			get {
				const string __id = "getMeasurements.()Ljava/util/List;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaList<global::Net.Selvofen.MC.Tlcp.Model.Measurement>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public virtual unsafe string ModelName {
			// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.tlcp.model']/class[@name='PublicState']/method[@name='getModelName' and count(parameter)=0]"
			[Register ("getModelName", "()Ljava/lang/String;", "GetGetModelNameHandler")]
			get {
				const string __id = "getModelName.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public virtual unsafe int NofPushRecords {
			// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.tlcp.model']/class[@name='PublicState']/method[@name='getNofPushRecords' and count(parameter)=0]"
			[Register ("getNofPushRecords", "()I", "GetGetNofPushRecordsHandler")]
			get {
				const string __id = "getNofPushRecords.()I";
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Wraps the returned Java TkDateTime in its managed binding type and takes ownership of
		/// the reference.
		/// </summary>
		public virtual unsafe global::Net.Selvofen.MC.Tlcp.Model.TkDateTime Now {
			// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.tlcp.model']/class[@name='PublicState']/method[@name='getNow' and count(parameter)=0]"
			[Register ("getNow", "()Lnet/selvofen/mc/tlcp/model/TkDateTime;", "GetGetNowHandler")]
			get {
				const string __id = "getNow.()Lnet/selvofen/mc/tlcp/model/TkDateTime;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Tlcp.Model.TkDateTime> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public virtual unsafe int ProtocolVersion {
			// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.tlcp.model']/class[@name='PublicState']/method[@name='getProtocolVersion' and count(parameter)=0]"
			[Register ("getProtocolVersion", "()I", "GetGetProtocolVersionHandler")]
			get {
				const string __id = "getProtocolVersion.()I";
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Like FwVersionInt, this stays a Java.Lang.Long so it can carry null.
		/// </summary>
		public virtual unsafe global::Java.Lang.Long RevocationListSerialNumber {
			// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.tlcp.model']/class[@name='PublicState']/method[@name='getRevocationListSerialNumber' and count(parameter)=0]"
			[Register ("getRevocationListSerialNumber", "()Ljava/lang/Long;", "GetGetRevocationListSerialNumberHandler")]
			get {
				const string __id = "getRevocationListSerialNumber.()Ljava/lang/Long;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public virtual unsafe string TlcpBuildString {
			// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.tlcp.model']/class[@name='PublicState']/method[@name='getTlcpBuildString' and count(parameter)=0]"
			[Register ("getTlcpBuildString", "()Ljava/lang/String;", "GetGetTlcpBuildStringHandler")]
			get {
				const string __id = "getTlcpBuildString.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.tlcp.model']/class[@name='PublicState']/method[@name='getId' and count(parameter)=0]"
		[Register ("getId", "()[B", "GetGetIdHandler")]
		public virtual unsafe byte[] GetId ()
		{
			// Reads the Java byte[] into a managed byte array of the element type given.
			// TransferLocalRef releases the returned reference after the read.
			const string __id = "getId.()[B";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.tlcp.model']/class[@name='PublicState']/method[@name='isBound' and count(parameter)=0]"
		[Register ("isBound", "()Ljava/lang/Boolean;", "GetIsBoundHandler")]
		public virtual unsafe global::Java.Lang.Boolean IsBound ()
		{
			// Returns a Java.Lang.Boolean, so the result can be true, false or null, unlike a
			// bool.
			const string __id = "isBound.()Ljava/lang/Boolean;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

	}
}
