/*
 * Binds a Java class implementing IBleLockScanner so managed code can read its lock map and change
 * observable, look up locks and check nearness by a physical lock id given as byte[] or string,
 * and start a foreground scan. The byte[] lookups and nearness checks are marked obsolete. Managed
 * calls marshal arguments into JNI references, call through the static _members table and wrap the
 * returned Java object. Java calls into managed overrides enter through the static n_ methods and
 * their lazily cached delegates. Whenever a byte[] is non-null it is copied back after the call,
 * in both directions, so changes made by the callee reach the caller's array.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.Runtime;
using Java.Interop;
using Com.Obrevan.Mobile.Model;
using Com.Obrevan.Mobile.Utils;

namespace Net.Selvofen.MC.Manager
{
	/// <summary>
	/// <para>Implementation of the <c>com.obrevan.mobile.ble.BleLockScanner</c> interface.</para>
	/// </summary>
	/// <java-name>
	/// net/selvofen/mc/manager/BleLockScannerImpl
	/// </java-name>
	[global::Android.Runtime.Register ("net/selvofen/mc/manager/BleLockScannerImpl", DoNotGenerateAcw=true)]
	public class BleLockScannerImpl : global::Java.Lang.Object, global::Com.Obrevan.Mobile.Ble.IBleLockScanner {


		// Metadata.xml XPath field reference: path="/api/package[@name='net.selvofen.mc.manager']/class[@name='BleLockScannerImpl']/field[@name='DEBUG']"
		[Register ("DEBUG")]
		public static bool Debug {
			get {
				// Reads the Java static DEBUG field on every access, with no managed copy; Z is
				// the JNI type code for boolean.
				return _members.StaticFields.GetBooleanValue ("DEBUG.Z");
			}
			set {
				// Writes the Java static field, so the change is shared by every instance and by
				// the Java side.
				_members.StaticFields.SetValue ("DEBUG.Z", value);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls of getLocks on a managed subclass; null until
		/// GetGetLocksHandler first builds it.
		/// </summary>
		static Delegate cb_getLocks;
#pragma warning disable 0169
		static Delegate GetGetLocksHandler ()
		{
			if (cb_getLocks == null)
				cb_getLocks = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLocks);
			return cb_getLocks;
		}

		/// <summary>
		/// Entry point for Java calls of getLocks: reads the managed Locks property, possibly an
		/// override, and returns it to Java as a local reference to a Map.
		/// </summary>
		static IntPtr n_GetLocks (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Selvofen.MC.Manager.BleLockScannerImpl __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Manager.BleLockScannerImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaDictionary<string, global::Com.Obrevan.Mobile.Model.BleLock>.ToLocalJniHandle (__this.Locks);
		}
#pragma warning restore 0169

		public virtual unsafe System.Collections.Generic.IDictionary<string, global::Com.Obrevan.Mobile.Model.BleLock> Locks {
			// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.manager']/class[@name='BleLockScannerImpl']/method[@name='getLocks' and count(parameter)=0]"
			[Register ("getLocks", "()Ljava/util/Map;", "GetGetLocksHandler")]
			get {
				// The getter takes no arguments, so the argument pointer passed below is null.
				const string __id = "getLocks.()Ljava/util/Map;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef gives the returned local reference to the wrapper, which then
				// owns its release; the Java Map comes back as a string-keyed IDictionary of
				// BleLock.
				return global::Android.Runtime.JavaDictionary<string, global::Com.Obrevan.Mobile.Model.BleLock>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getLocksChangedObservable;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on the LocksChangedObservable getter names this handler; it
		/// builds the callback delegate once.
		/// </summary>
		static Delegate GetGetLocksChangedObservableHandler ()
		{
			if (cb_getLocksChangedObservable == null)
				cb_getLocksChangedObservable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLocksChangedObservable);
			return cb_getLocksChangedObservable;
		}

		/// <summary>
		/// Entry point for Java calls of getLocksChangedObservable; the managed observable goes
		/// back as a local reference that the JNI caller receives.
		/// </summary>
		static IntPtr n_GetLocksChangedObservable (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Selvofen.MC.Manager.BleLockScannerImpl __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Manager.BleLockScannerImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.LocksChangedObservable);
		}
#pragma warning restore 0169

		public virtual unsafe global::Com.Obrevan.Mobile.Utils.IObservable LocksChangedObservable {
			// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.manager']/class[@name='BleLockScannerImpl']/method[@name='getLocksChangedObservable' and count(parameter)=0]"
			[Register ("getLocksChangedObservable", "()Lcom/obrevan/mobile/utils/Observable;", "GetGetLocksChangedObservableHandler")]
			get {
				const string __id = "getLocksChangedObservable.()Lcom/obrevan/mobile/utils/Observable;";
				// Each read calls the Java getter again; nothing is cached on the managed side.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the returned Java object as IObservable and takes over its local
				// reference.
				return global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Utils.IObservable> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getLock_arrayB;
#pragma warning disable 0169
		/// <summary>
		/// The handler and callback carry Obsolete like the deprecated GetLock(byte[]) they reach,
		/// so their use of it raises no obsolete warning.
		/// </summary>
		[global::System.Obsolete]
		static Delegate GetGetLock_arrayBHandler ()
		{
			if (cb_getLock_arrayB == null)
				cb_getLock_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetLock_arrayB);
			return cb_getLock_arrayB;
		}

		[global::System.Obsolete]
		static IntPtr n_GetLock_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_physicalLockId)
		{
			global::Net.Selvofen.MC.Manager.BleLockScannerImpl __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Manager.BleLockScannerImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetArray builds a managed byte[] from the Java array and leaves the reference with
			// the Java caller.
			byte[] p0 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_physicalLockId, JniHandleOwnership.DoNotTransfer, typeof (byte));
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetLock (p0));
			// Copies any changes the override made to its byte[] back into the Java array so the
			// Java caller sees them; skipped when there is no array.
			if (p0 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p0, native_physicalLockId);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Marked deprecated, so callers get an obsolete warning; the string overload below has no
		/// such mark.
		/// </summary>
		[global::System.Obsolete ("deprecated")]
		// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.manager']/class[@name='BleLockScannerImpl']/method[@name='getLock' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("getLock", "([B)Lcom/obrevan/mobile/model/BleLock;", "GetGetLock_arrayBHandler")]
		public virtual unsafe global::Com.Obrevan.Mobile.Model.BleLock GetLock (byte[] physicalLockId)
		{
			const string __id = "getLock.([B)Lcom/obrevan/mobile/model/BleLock;";
			// Creates a Java byte[] local reference holding the contents of physicalLockId.
			IntPtr native_physicalLockId = global::Android.Runtime.JNIEnv.NewArray (physicalLockId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_physicalLockId);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Model.BleLock> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Skipped for a null array; otherwise writes the Java method made to its array are
				// copied into the caller's array before the reference is deleted, so the two
				// arrays end up equal.
				if (physicalLockId != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_physicalLockId, physicalLockId);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_physicalLockId);
				}
			// Keeps the managed array reachable until the Java call and the copy-back are done, so
			// it cannot be collected while its contents are still needed.
			global::System.GC.KeepAlive (physicalLockId);
			}
		}

		static Delegate cb_getLock_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Handler for the string getLock overload; its cache is separate from the byte[] one
		/// because the JNI signatures differ.
		/// </summary>
		static Delegate GetGetLock_Ljava_lang_String_Handler ()
		{
			if (cb_getLock_Ljava_lang_String_ == null)
				cb_getLock_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetLock_Ljava_lang_String_);
			return cb_getLock_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry point for Java calls of the string getLock overload; the lock the override returns
		/// goes back as a local reference.
		/// </summary>
		static IntPtr n_GetLock_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_physicalLockId)
		{
			global::Net.Selvofen.MC.Manager.BleLockScannerImpl __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Manager.BleLockScannerImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = Android.Runtime.JNIEnv.GetString (native_physicalLockId, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetLock (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.manager']/class[@name='BleLockScannerImpl']/method[@name='getLock' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getLock", "(Ljava/lang/String;)Lcom/obrevan/mobile/model/BleLock;", "GetGetLock_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Obrevan.Mobile.Model.BleLock GetLock (string physicalLockId)
		{
			const string __id = "getLock.(Ljava/lang/String;)Lcom/obrevan/mobile/model/BleLock;";
			IntPtr native_physicalLockId = JNIEnv.NewString (physicalLockId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_physicalLockId);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The BleLock wrapper takes ownership of the returned local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Model.BleLock> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Strings are immutable on both sides, so unlike the byte[] overload nothing is
				// copied back; the reference is only deleted.
				JNIEnv.DeleteLocalRef (native_physicalLockId);
			}
		}

		static Delegate cb_getLocks_arrayB;
#pragma warning disable 0169
		static Delegate GetGetLocks_arrayBHandler ()
		{
			if (cb_getLocks_arrayB == null)
				cb_getLocks_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetLocks_arrayB);
			return cb_getLocks_arrayB;
		}

		/// <summary>
		/// Entry point for Java calls of getLocks(byte[]): the list the override returns goes to
		/// Java as a local reference to a List, and any changes to the id array are copied back.
		/// </summary>
		static IntPtr n_GetLocks_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_physicalLockId)
		{
			global::Net.Selvofen.MC.Manager.BleLockScannerImpl __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Manager.BleLockScannerImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p0 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_physicalLockId, JniHandleOwnership.DoNotTransfer, typeof (byte));
			IntPtr __ret = global::Android.Runtime.JavaList<global::Com.Obrevan.Mobile.Model.BleLock>.ToLocalJniHandle (__this.GetLocks (p0));
			if (p0 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p0, native_physicalLockId);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.manager']/class[@name='BleLockScannerImpl']/method[@name='getLocks' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("getLocks", "([B)Ljava/util/List;", "GetGetLocks_arrayBHandler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Obrevan.Mobile.Model.BleLock> GetLocks (byte[] physicalLockId)
		{
			// The name matches getLocks(String) apart from the parameter type; the JNI signature
			// is what tells the two overloads apart.
			const string __id = "getLocks.([B)Ljava/util/List;";
			IntPtr native_physicalLockId = global::Android.Runtime.JNIEnv.NewArray (physicalLockId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_physicalLockId);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The returned Java List comes back as an IList of BleLock whose wrapper owns the
				// local reference.
				return global::Android.Runtime.JavaList<global::Com.Obrevan.Mobile.Model.BleLock>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				if (physicalLockId != null) {
					// As in GetLock(byte[]), Java-side writes reach the caller's array before the
					// reference is freed.
					global::Android.Runtime.JNIEnv.CopyArray (native_physicalLockId, physicalLockId);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_physicalLockId);
				}
			global::System.GC.KeepAlive (physicalLockId);
			}
		}

		static Delegate cb_getLocks_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetLocks_Ljava_lang_String_Handler ()
		{
			if (cb_getLocks_Ljava_lang_String_ == null)
				cb_getLocks_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetLocks_Ljava_lang_String_);
			return cb_getLocks_Ljava_lang_String_;
		}

		static IntPtr n_GetLocks_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_physicalLockId)
		{
			global::Net.Selvofen.MC.Manager.BleLockScannerImpl __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Manager.BleLockScannerImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = Android.Runtime.JNIEnv.GetString (native_physicalLockId, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle turns the override's IList into a Java List reference for the
			// caller.
			return global::Android.Runtime.JavaList<global::Com.Obrevan.Mobile.Model.BleLock>.ToLocalJniHandle (__this.GetLocks (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.manager']/class[@name='BleLockScannerImpl']/method[@name='getLocks' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getLocks", "(Ljava/lang/String;)Ljava/util/List;", "GetGetLocks_Ljava_lang_String_Handler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Obrevan.Mobile.Model.BleLock> GetLocks (string physicalLockId)
		{
			// Keyed by name and signature, so this and the parameterless getLocks resolve to
			// different Java methods.
			const string __id = "getLocks.(Ljava/lang/String;)Ljava/util/List;";
			IntPtr native_physicalLockId = JNIEnv.NewString (physicalLockId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_physicalLockId);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Android.Runtime.JavaList<global::Com.Obrevan.Mobile.Model.BleLock>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_physicalLockId);
			}
		}

		static Delegate cb_isLockNearby_arrayB;
#pragma warning disable 0169
		[global::System.Obsolete]
		static Delegate GetIsLockNearby_arrayBHandler ()
		{
			if (cb_isLockNearby_arrayB == null)
				cb_isLockNearby_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_IsLockNearby_arrayB);
			return cb_isLockNearby_arrayB;
		}

		/// <summary>
		/// Entry point for Java calls of the obsolete isLockNearby(byte[]): the override's bool is
		/// returned only after any changes to the id array are copied back into the Java array.
		/// </summary>
		[global::System.Obsolete]
		static bool n_IsLockNearby_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_physicalLockId)
		{
			global::Net.Selvofen.MC.Manager.BleLockScannerImpl __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Manager.BleLockScannerImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p0 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_physicalLockId, JniHandleOwnership.DoNotTransfer, typeof (byte));
			bool __ret = __this.IsLockNearby (p0);
			if (p0 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p0, native_physicalLockId);
			return __ret;
		}
#pragma warning restore 0169

		[global::System.Obsolete ("deprecated")]
		// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.manager']/class[@name='BleLockScannerImpl']/method[@name='isLockNearby' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("isLockNearby", "([B)Z", "GetIsLockNearby_arrayBHandler")]
		public virtual unsafe bool IsLockNearby (byte[] physicalLockId)
		{
			// Boolean (Z) result, so InvokeVirtualBooleanMethod returns it directly and there is
			// no result reference to release.
			const string __id = "isLockNearby.([B)Z";
			IntPtr native_physicalLockId = global::Android.Runtime.JNIEnv.NewArray (physicalLockId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_physicalLockId);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				if (physicalLockId != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_physicalLockId, physicalLockId);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_physicalLockId);
				}
			global::System.GC.KeepAlive (physicalLockId);
			}
		}

		static Delegate cb_isLockNearby_arrayBI;
#pragma warning disable 0169
		[global::System.Obsolete]
		static Delegate GetIsLockNearby_arrayBIHandler ()
		{
			if (cb_isLockNearby_arrayBI == null)
				cb_isLockNearby_arrayBI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_Z) n_IsLockNearby_arrayBI);
			return cb_isLockNearby_arrayBI;
		}

		/// <summary>
		/// Like the one-argument form, but rssiThreshold arrives as a plain JNI int that needs no
		/// conversion or cleanup.
		/// </summary>
		[global::System.Obsolete]
		static bool n_IsLockNearby_arrayBI (IntPtr jnienv, IntPtr native__this, IntPtr native_physicalLockId, int rssiThreshold)
		{
			global::Net.Selvofen.MC.Manager.BleLockScannerImpl __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Manager.BleLockScannerImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p0 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_physicalLockId, JniHandleOwnership.DoNotTransfer, typeof (byte));
			bool __ret = __this.IsLockNearby (p0, rssiThreshold);
			if (p0 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p0, native_physicalLockId);
			return __ret;
		}
#pragma warning restore 0169

		[global::System.Obsolete ("deprecated")]
		// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.manager']/class[@name='BleLockScannerImpl']/method[@name='isLockNearby' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='int']]"
		[Register ("isLockNearby", "([BI)Z", "GetIsLockNearby_arrayBIHandler")]
		public virtual unsafe bool IsLockNearby (byte[] physicalLockId, int rssiThreshold)
		{
			const string __id = "isLockNearby.([BI)Z";
			IntPtr native_physicalLockId = global::Android.Runtime.JNIEnv.NewArray (physicalLockId);
			try {
				// stackalloc keeps the two-slot argument block on the stack for the length of this
				// call, which is all the Java invocation needs.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_physicalLockId);
				// The int goes by value into the argument block, so only the array reference needs
				// freeing in finally.
				__args [1] = new JniArgumentValue (rssiThreshold);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				if (physicalLockId != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_physicalLockId, physicalLockId);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_physicalLockId);
				}
			global::System.GC.KeepAlive (physicalLockId);
			}
		}

		static Delegate cb_isLockNearby_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetIsLockNearby_Ljava_lang_String_Handler ()
		{
			if (cb_isLockNearby_Ljava_lang_String_ == null)
				cb_isLockNearby_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_IsLockNearby_Ljava_lang_String_);
			return cb_isLockNearby_Ljava_lang_String_;
		}

		static bool n_IsLockNearby_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_physicalLockId)
		{
			global::Net.Selvofen.MC.Manager.BleLockScannerImpl __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Manager.BleLockScannerImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = Android.Runtime.JNIEnv.GetString (native_physicalLockId, JniHandleOwnership.DoNotTransfer);
			// Calls the string overload, so an override of IsLockNearby(string) answers the Java
			// call.
			bool __ret = __this.IsLockNearby (p0);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.manager']/class[@name='BleLockScannerImpl']/method[@name='isLockNearby' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("isLockNearby", "(Ljava/lang/String;)Z", "GetIsLockNearby_Ljava_lang_String_Handler")]
		public virtual unsafe bool IsLockNearby (string physicalLockId)
		{
			const string __id = "isLockNearby.(Ljava/lang/String;)Z";
			IntPtr native_physicalLockId = JNIEnv.NewString (physicalLockId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_physicalLockId);
				// As in the byte[] form the boolean returns directly; only the string reference is
				// freed.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_physicalLockId);
			}
		}

		static Delegate cb_isLockNearby_Ljava_lang_String_I;
#pragma warning disable 0169
		static Delegate GetIsLockNearby_Ljava_lang_String_IHandler ()
		{
			if (cb_isLockNearby_Ljava_lang_String_I == null)
				cb_isLockNearby_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_Z) n_IsLockNearby_Ljava_lang_String_I);
			return cb_isLockNearby_Ljava_lang_String_I;
		}

		/// <summary>
		/// Entry point for Java calls of isLockNearby(String, int); the string is read without
		/// taking ownership and the int is passed through unchanged.
		/// </summary>
		static bool n_IsLockNearby_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_physicalLockId, int rssiThreshold)
		{
			global::Net.Selvofen.MC.Manager.BleLockScannerImpl __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Manager.BleLockScannerImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = Android.Runtime.JNIEnv.GetString (native_physicalLockId, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.IsLockNearby (p0, rssiThreshold);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.manager']/class[@name='BleLockScannerImpl']/method[@name='isLockNearby' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[Register ("isLockNearby", "(Ljava/lang/String;I)Z", "GetIsLockNearby_Ljava_lang_String_IHandler")]
		public virtual unsafe bool IsLockNearby (string physicalLockId, int rssiThreshold)
		{
			const string __id = "isLockNearby.(Ljava/lang/String;I)Z";
			IntPtr native_physicalLockId = JNIEnv.NewString (physicalLockId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_physicalLockId);
				// rssiThreshold is passed to Java as given.
				__args [1] = new JniArgumentValue (rssiThreshold);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_physicalLockId);
			}
		}

		static Delegate cb_startForegroundScan;
#pragma warning disable 0169
		static Delegate GetStartForegroundScanHandler ()
		{
			// Built once and cached, like every other handler in this class.
			if (cb_startForegroundScan == null)
				cb_startForegroundScan = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_StartForegroundScan);
			return cb_startForegroundScan;
		}

		/// <summary>
		/// Entry point for Java calls of startForegroundScan: the registration the override returns
		/// goes back to Java as a local reference.
		/// </summary>
		static IntPtr n_StartForegroundScan (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Selvofen.MC.Manager.BleLockScannerImpl __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Manager.BleLockScannerImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.StartForegroundScan ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.manager']/class[@name='BleLockScannerImpl']/method[@name='startForegroundScan' and count(parameter)=0]"
		[Register ("startForegroundScan", "()Lcom/obrevan/mobile/utils/ObserverRegistration;", "GetStartForegroundScanHandler")]
		public virtual unsafe global::Com.Obrevan.Mobile.Utils.IObserverRegistration StartForegroundScan ()
		{
			// Each call invokes the Java method anew and returns the ObserverRegistration it
			// produces; the managed side keeps no track of earlier calls.
			const string __id = "startForegroundScan.()Lcom/obrevan/mobile/utils/ObserverRegistration;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// The IObserverRegistration wrapper takes over the returned local reference.
			return global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Utils.IObserverRegistration> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Static JNI table for this class, shared by every member above; method IDs are looked up
		/// by the __id strings and cached here.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/selvofen/mc/manager/BleLockScannerImpl", typeof (BleLockScannerImpl));

		/// <summary>
		/// Hides the inherited class_ref so code in this assembly gets this class's Java handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base class this type's table, so base members resolve against this Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// With ThresholdType, names the Java class and managed type bound here; the InvokeVirtual
		/// calls compare the runtime type against them. They call virtually for this exact type and
		/// non-virtually from a managed subclass, so an override calling base does not recurse.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java scanner object; transfer says whether this wrapper takes over
		/// javaReference.
		/// </summary>
		protected BleLockScannerImpl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
