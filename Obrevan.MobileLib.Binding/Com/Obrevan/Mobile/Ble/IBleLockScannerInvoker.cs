/*
 * Lets managed code call a Java object that implements the lock scanner interface, and lets a
 * managed implementation of that interface answer calls made from Java. The constructor stores the
 * object's concrete Java class in class_ref as a global reference, and Dispose releases it. Each
 * managed member looks up its JNI method ID against class_ref on first use and caches it per
 * instance. It then marshals the arguments, calls the Java method, and wraps the returned local
 * reference, which the wrapper takes ownership of. The static n_ methods work in the other
 * direction: each one maps a Java this handle back to its managed object, converts the arguments,
 * calls the matching managed member and returns a fresh local reference. In both directions, byte
 * arrays are copied back after the call, so the caller sees any changes the callee made to their
 * contents.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Obrevan.Mobile.Ble {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.obrevan.mobile.ble']/interface[@name='BleLockScanner']"
	[Register ("com/obrevan/mobile/ble/BleLockScanner", DoNotGenerateAcw=true)]
	internal class IBleLockScannerInvoker : global::Java.Lang.Object, global::Com.Obrevan.Mobile.Ble.IBleLockScanner {
		/// <summary>
		/// Peer metadata for the Java interface type. It supplies both java_class_ref and
		/// ThresholdType.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/obrevan/mobile/ble/BleLockScanner", typeof (IBleLockScannerInvoker));

		/// <summary>
		/// This is the interface class, and only Validate uses it. Method lookups use class_ref,
		/// the concrete class of the wrapped instance, instead.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Returns the instance's concrete class rather than the interface class, so base-class
			// lookups resolve against the real implementation.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference owned by this wrapper. It is set in the constructor and stays non-zero
		/// until Dispose, and every method ID below is resolved against it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed wrapper for handle. transfer decides whether the wrapper takes over
		/// the caller's reference or leaves it with the caller.
		/// </summary>
		public static new global::Com.Obrevan.Mobile.Ble.IBleLockScanner GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Ble.IBleLockScanner> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Checks against the interface class. For example, a handle to a plain Java string
			// fails here and throws InvalidCastException naming that string's Java class.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.obrevan.mobile.ble.BleLockScanner"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The zero check plus the reset below let Dispose run more than once without deleting
			// the same global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			// The base class releases the object handle itself, after this wrapper has dropped its
			// own class reference.
			base.Dispose (disposing);
		}

		public IBleLockScannerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is only valid in the current JNI
			// frame. It is promoted to a global reference so it lasts as long as the wrapper, then
			// the local one is freed so it does not hold a slot in the local reference table.
			IntPtr local_ref  = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Holds the callback delegate for getLocks. The static field builds it once and keeps the
		/// same instance reachable for as long as native code may call it.
		/// </summary>
		static Delegate cb_getLocks;
#pragma warning disable 0169
		static Delegate GetGetLocksHandler ()
		{
			if (cb_getLocks == null)
				cb_getLocks = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLocks);
			return cb_getLocks;
		}

		/// <summary>
		/// DoNotTransfer is used because native__this belongs to the calling frame. The map
		/// returned is a new local reference, and ownership of it passes to the Java caller.
		/// </summary>
		static IntPtr n_GetLocks (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Obrevan.Mobile.Ble.IBleLockScanner __this = global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Ble.IBleLockScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JavaDictionary<string, global::Com.Obrevan.Mobile.Model.BleLock>.ToLocalJniHandle (__this.Locks);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for this instance. Zero means it has not been looked up yet.
		/// </summary>
		IntPtr id_getLocks;
		public global::System.Collections.Generic.IDictionary<string, global::Com.Obrevan.Mobile.Model.BleLock> Locks {
			get {
				// Each read calls the Java method again and wraps the map it returns. Nothing is
				// cached except the method ID.
				if (id_getLocks == IntPtr.Zero)
					id_getLocks = JNIEnv.GetMethodID (class_ref, "getLocks", "()Ljava/util/Map;");
				// TransferLocalRef lets the dictionary wrapper take the returned local reference
				// and release it itself.
				return JavaDictionary<string, global::Com.Obrevan.Mobile.Model.BleLock>.FromJniHandle (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getLocks), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getLocksChangedObservable;
#pragma warning disable 0169
		static Delegate GetGetLocksChangedObservableHandler ()
		{
			if (cb_getLocksChangedObservable == null)
				cb_getLocksChangedObservable = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLocksChangedObservable);
			return cb_getLocksChangedObservable;
		}

		/// <summary>
		/// Converts the managed object's observable into a local reference that the Java caller
		/// owns.
		/// </summary>
		static IntPtr n_GetLocksChangedObservable (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Obrevan.Mobile.Ble.IBleLockScanner __this = global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Ble.IBleLockScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.LocksChangedObservable);
		}
#pragma warning restore 0169

		IntPtr id_getLocksChangedObservable;
		public global::Com.Obrevan.Mobile.Utils.IObservable LocksChangedObservable {
			get {
				if (id_getLocksChangedObservable == IntPtr.Zero)
					id_getLocksChangedObservable = JNIEnv.GetMethodID (class_ref, "getLocksChangedObservable", "()Lcom/obrevan/mobile/utils/Observable;");
				// Like Locks, every read makes a fresh Java call rather than keeping the
				// observable from an earlier read.
				return global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Utils.IObservable> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getLocksChangedObservable), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getLock_arrayB;
#pragma warning disable 0169
		[Obsolete]
		static Delegate GetGetLock_arrayBHandler ()
		{
			if (cb_getLock_arrayB == null)
				cb_getLock_arrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetLock_arrayB);
			return cb_getLock_arrayB;
		}

		[Obsolete]
		static IntPtr n_GetLock_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Obrevan.Mobile.Ble.IBleLockScanner __this = global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Ble.IBleLockScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetLock (p0));
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_getLock_arrayB;
		/// <summary>
		/// NewArray hands Java a copy of p0. After the call, CopyArray brings any Java-side changes
		/// back into p0, and only then is the local array reference freed. A null p0 gets no
		/// copy-back and no delete.
		/// </summary>
		public unsafe global::Com.Obrevan.Mobile.Model.BleLock GetLock (byte[] p0)
		{
			if (id_getLock_arrayB == IntPtr.Zero)
				id_getLock_arrayB = JNIEnv.GetMethodID (class_ref, "getLock", "([B)Lcom/obrevan/mobile/model/BleLock;");
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			// One stack slot per argument, freed when the method returns. native_p0 must stay
			// alive until the Java call finishes, which is why its deletion comes after the call.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			global::Com.Obrevan.Mobile.Model.BleLock __ret = global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Model.BleLock> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getLock_arrayB, __args), JniHandleOwnership.TransferLocalRef);
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			return __ret;
		}

		static Delegate cb_getLock_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetLock_Ljava_lang_String_Handler ()
		{
			if (cb_getLock_Ljava_lang_String_ == null)
				cb_getLock_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetLock_Ljava_lang_String_);
			return cb_getLock_Ljava_lang_String_;
		}

		static IntPtr n_GetLock_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Obrevan.Mobile.Ble.IBleLockScanner __this = global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Ble.IBleLockScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Strings are immutable, so unlike the byte-array handler there is nothing to copy
			// back after the call.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetLock (p0));
		}
#pragma warning restore 0169

		IntPtr id_getLock_Ljava_lang_String_;
		public unsafe global::Com.Obrevan.Mobile.Model.BleLock GetLock (string p0)
		{
			if (id_getLock_Ljava_lang_String_ == IntPtr.Zero)
				id_getLock_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getLock", "(Ljava/lang/String;)Lcom/obrevan/mobile/model/BleLock;");
			// The Java string made here is a local reference. It is freed right after the call,
			// whatever the input was.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			global::Com.Obrevan.Mobile.Model.BleLock __ret = global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Model.BleLock> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getLock_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		static Delegate cb_getLocks_arrayB;
#pragma warning disable 0169
		[Obsolete]
		static Delegate GetGetLocks_arrayBHandler ()
		{
			if (cb_getLocks_arrayB == null)
				cb_getLocks_arrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetLocks_arrayB);
			return cb_getLocks_arrayB;
		}

		[Obsolete]
		static IntPtr n_GetLocks_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Obrevan.Mobile.Ble.IBleLockScanner __this = global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Ble.IBleLockScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The managed list is converted into a new Java list reference for the caller. The
			// array copy-back after it works the same way as in the single-lock handler.
			IntPtr __ret = JavaList<global::Com.Obrevan.Mobile.Model.BleLock>.ToLocalJniHandle (__this.GetLocks (p0));
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_getLocks_arrayB;
		/// <summary>
		/// Follows GetLock(byte[]) step for step. The only difference is that the returned Java
		/// list is wrapped as an IList, and the wrapper takes its local reference.
		/// </summary>
		public unsafe global::System.Collections.Generic.IList<global::Com.Obrevan.Mobile.Model.BleLock> GetLocks (byte[] p0)
		{
			if (id_getLocks_arrayB == IntPtr.Zero)
				id_getLocks_arrayB = JNIEnv.GetMethodID (class_ref, "getLocks", "([B)Ljava/util/List;");
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			global::System.Collections.Generic.IList<global::Com.Obrevan.Mobile.Model.BleLock> __ret = JavaList<global::Com.Obrevan.Mobile.Model.BleLock>.FromJniHandle (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getLocks_arrayB, __args), JniHandleOwnership.TransferLocalRef);
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			return __ret;
		}

		static Delegate cb_getLocks_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetLocks_Ljava_lang_String_Handler ()
		{
			if (cb_getLocks_Ljava_lang_String_ == null)
				cb_getLocks_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetLocks_Ljava_lang_String_);
			return cb_getLocks_Ljava_lang_String_;
		}

		static IntPtr n_GetLocks_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Obrevan.Mobile.Ble.IBleLockScanner __this = global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Ble.IBleLockScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return JavaList<global::Com.Obrevan.Mobile.Model.BleLock>.ToLocalJniHandle (__this.GetLocks (p0));
		}
#pragma warning restore 0169

		IntPtr id_getLocks_Ljava_lang_String_;
		public unsafe global::System.Collections.Generic.IList<global::Com.Obrevan.Mobile.Model.BleLock> GetLocks (string p0)
		{
			// The Java method has the same name as the byte-array overload, so the signature
			// string is what tells the two apart.
			if (id_getLocks_Ljava_lang_String_ == IntPtr.Zero)
				id_getLocks_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getLocks", "(Ljava/lang/String;)Ljava/util/List;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			global::System.Collections.Generic.IList<global::Com.Obrevan.Mobile.Model.BleLock> __ret = JavaList<global::Com.Obrevan.Mobile.Model.BleLock>.FromJniHandle (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getLocks_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		static Delegate cb_isLockNearby_arrayB;
#pragma warning disable 0169
		[Obsolete]
		static Delegate GetIsLockNearby_arrayBHandler ()
		{
			if (cb_isLockNearby_arrayB == null)
				cb_isLockNearby_arrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_IsLockNearby_arrayB);
			return cb_isLockNearby_arrayB;
		}

		[Obsolete]
		static bool n_IsLockNearby_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Obrevan.Mobile.Ble.IBleLockScanner __this = global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Ble.IBleLockScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			bool __ret = __this.IsLockNearby (p0);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_isLockNearby_arrayB;
		/// <summary>
		/// The result is a JNI boolean, so unlike the object-returning members there is no returned
		/// reference to release.
		/// </summary>
		public unsafe bool IsLockNearby (byte[] p0)
		{
			if (id_isLockNearby_arrayB == IntPtr.Zero)
				id_isLockNearby_arrayB = JNIEnv.GetMethodID (class_ref, "isLockNearby", "([B)Z");
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_isLockNearby_arrayB, __args);
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			return __ret;
		}

		static Delegate cb_isLockNearby_arrayBI;
#pragma warning disable 0169
		[Obsolete]
		static Delegate GetIsLockNearby_arrayBIHandler ()
		{
			if (cb_isLockNearby_arrayBI == null)
				cb_isLockNearby_arrayBI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, bool>) n_IsLockNearby_arrayBI);
			return cb_isLockNearby_arrayBI;
		}

		[Obsolete]
		static bool n_IsLockNearby_arrayBI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Obrevan.Mobile.Ble.IBleLockScanner __this = global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Ble.IBleLockScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			bool __ret = __this.IsLockNearby (p0, p1);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_isLockNearby_arrayBI;
		public unsafe bool IsLockNearby (byte[] p0, int p1)
		{
			if (id_isLockNearby_arrayBI == IntPtr.Zero)
				id_isLockNearby_arrayBI = JNIEnv.GetMethodID (class_ref, "isLockNearby", "([BI)Z");
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			// Two slots are needed, in the order the signature requires: the array first, then the
			// int. Swapping them would not match "([BI)Z".
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1);
			bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_isLockNearby_arrayBI, __args);
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			return __ret;
		}

		static Delegate cb_isLockNearby_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetIsLockNearby_Ljava_lang_String_Handler ()
		{
			if (cb_isLockNearby_Ljava_lang_String_ == null)
				cb_isLockNearby_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_IsLockNearby_Ljava_lang_String_);
			return cb_isLockNearby_Ljava_lang_String_;
		}

		static bool n_IsLockNearby_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Obrevan.Mobile.Ble.IBleLockScanner __this = global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Ble.IBleLockScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.IsLockNearby (p0);
		}
#pragma warning restore 0169

		IntPtr id_isLockNearby_Ljava_lang_String_;
		/// <summary>
		/// The string is freed after the call, and nothing is copied back.
		/// </summary>
		public unsafe bool IsLockNearby (string p0)
		{
			if (id_isLockNearby_Ljava_lang_String_ == IntPtr.Zero)
				id_isLockNearby_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "isLockNearby", "(Ljava/lang/String;)Z");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_isLockNearby_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		static Delegate cb_isLockNearby_Ljava_lang_String_I;
#pragma warning disable 0169
		static Delegate GetIsLockNearby_Ljava_lang_String_IHandler ()
		{
			if (cb_isLockNearby_Ljava_lang_String_I == null)
				cb_isLockNearby_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, bool>) n_IsLockNearby_Ljava_lang_String_I);
			return cb_isLockNearby_Ljava_lang_String_I;
		}

		static bool n_IsLockNearby_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Obrevan.Mobile.Ble.IBleLockScanner __this = global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Ble.IBleLockScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.IsLockNearby (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_isLockNearby_Ljava_lang_String_I;
		/// <summary>
		/// Same as the one-argument string overload, except that p1 fills a second argument slot
		/// after the string.
		/// </summary>
		public unsafe bool IsLockNearby (string p0, int p1)
		{
			if (id_isLockNearby_Ljava_lang_String_I == IntPtr.Zero)
				id_isLockNearby_Ljava_lang_String_I = JNIEnv.GetMethodID (class_ref, "isLockNearby", "(Ljava/lang/String;I)Z");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1);
			bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_isLockNearby_Ljava_lang_String_I, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		static Delegate cb_startForegroundScan;
#pragma warning disable 0169
		static Delegate GetStartForegroundScanHandler ()
		{
			if (cb_startForegroundScan == null)
				cb_startForegroundScan = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_StartForegroundScan);
			return cb_startForegroundScan;
		}

		static IntPtr n_StartForegroundScan (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Obrevan.Mobile.Ble.IBleLockScanner __this = global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Ble.IBleLockScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Hands the registration object to the Java caller as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.StartForegroundScan ());
		}
#pragma warning restore 0169

		IntPtr id_startForegroundScan;
		/// <summary>
		/// Each call starts the Java method again and returns a new wrapper for whatever
		/// registration object it produces. Earlier registrations are not tracked here.
		/// </summary>
		public global::Com.Obrevan.Mobile.Utils.IObserverRegistration StartForegroundScan ()
		{
			if (id_startForegroundScan == IntPtr.Zero)
				id_startForegroundScan = JNIEnv.GetMethodID (class_ref, "startForegroundScan", "()Lcom/obrevan/mobile/utils/ObserverRegistration;");
			return global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Utils.IObserverRegistration> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_startForegroundScan), JniHandleOwnership.TransferLocalRef);
		}

	}
}
