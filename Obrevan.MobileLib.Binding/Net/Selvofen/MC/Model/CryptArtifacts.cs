/*
 * Wraps a Java object of class net/selvofen/mc/model/CryptArtifacts so .NET code can read and
 * write its values through JNI, and lets a managed subclass override those accessors when Java
 * code calls them. Each property getter and Get method looks up a Java method by a
 * "name.signature" key in the shared static _members cache, invokes it on this instance's handle,
 * and turns the JNI result into a .NET string, long, byte array or wrapper object. Setters convert
 * in the other direction, pass a single argument, and release any local reference they created.
 * The static cb_ fields and n_ methods form the reverse path: Java calls an n_ method, which finds
 * the managed peer and calls the virtual member on it. All of these paths depend on _members,
 * which is set once when the type is initialised.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Net.Selvofen.MC.Model
{
    /// <summary>
    /// Register ties this managed type to the JNI class name. DoNotGenerateAcw marks the Java class
    /// as already existing, so no Java callable wrapper is produced for this type itself.
    /// </summary>
    [global::Android.Runtime.Register("net/selvofen/mc/model/CryptArtifacts", DoNotGenerateAcw=true)]
    public class CryptArtifacts : global::Java.Lang.Object
    {
        /// <summary>
        /// The JNI class handle for net/selvofen/mc/model/CryptArtifacts, taken from the cached
        /// peer type; it is the same handle that ThresholdClass returns. It is internal, for other
        /// binding code that needs the jclass.
        /// </summary>
        internal static IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <java-name>
        /// getAutorenewedAt
        /// </java-name>
        [global::Android.Runtime.Register ("getAutorenewedAt", "()Ljava/lang/String;", "GetGetAutorenewedAtHandler")]
        public unsafe virtual string AutorenewedAt {
            // Calls Java getAutorenewedAt() and turns the returned java.lang.String into a .NET
            // string; a null Java result comes back as null. No parsing or validation happens
            // here.
            get
            {
                // The key joins the Java method name and its JNI signature with a dot;
                // "()Ljava/lang/String;" means no arguments and a String result. It must match the
                // Java method exactly, or the lookup in _members fails at run time.
                const string __id = "getAutorenewedAt.()Ljava/lang/String;";
                // A virtual invocation, so a Java subclass's override of getAutorenewedAt is the
                // one that runs. The returned reference is a local reference owned by this call.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // TransferLocalRef gives the local reference to GetString, which frees it after
                // copying the characters, so a call leaves no local reference behind.
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            // Creates a Java string from value, passes it to setAutorenewedAt, and then deletes
            // the temporary reference.
            [global::Android.Runtime.Register ("setAutorenewedAt", "(Ljava/lang/String;)V", "GetSetAutorenewedAt_Ljava_lang_String_Handler")] set {
                const string __id = "setAutorenewedAt.(Ljava/lang/String;)V";
                // NewString returns IntPtr.Zero for a null value, so a null .NET string reaches
                // Java as null.
                IntPtr native_autorenewedAt = JNIEnv.NewString (value);
                try {
                    // Reserves one JNI argument slot on the stack. The memory is reclaimed when
                    // the setter returns, so nothing needs to be disposed.
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_autorenewedAt);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Deleting in finally frees the local reference even if the Java call throws.
                    // Local references are limited per native frame, so without this, repeated
                    // sets in one frame would keep adding references.
                    JNIEnv.DeleteLocalRef (native_autorenewedAt);
                }
            }
        }

        /// <java-name>
        /// getAutorenewedBefore
        /// </java-name>
        [global::Android.Runtime.Register ("getAutorenewedBefore", "()Ljava/lang/String;", "GetGetAutorenewedBeforeHandler")]
        public unsafe virtual string AutorenewedBefore {
            // Same read path as AutorenewedAt, against getAutorenewedBefore. The text is returned
            // exactly as the Java object holds it.
            get
            {
                const string __id = "getAutorenewedBefore.()Ljava/lang/String;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            // Writes through setAutorenewedBefore with the same create, call and delete sequence
            // as the other string setters.
            [global::Android.Runtime.Register ("setAutorenewedBefore", "(Ljava/lang/String;)V", "GetSetAutorenewedBefore_Ljava_lang_String_Handler")] set {
                const string __id = "setAutorenewedBefore.(Ljava/lang/String;)V";
                // The local reference created here belongs to this setter until the finally block
                // deletes it.
                IntPtr native_autorenewedBefore = JNIEnv.NewString (value);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_autorenewedBefore);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    JNIEnv.DeleteLocalRef (native_autorenewedBefore);
                }
            }
        }

        /// <java-name>
        /// getGrant
        /// </java-name>
        [global::Android.Runtime.Register ("getGrant", "()Lnet/selvofen/mc/model/GrantDto;", "GetGetGrantHandler")]
        public unsafe virtual global::Net.Selvofen.MC.Model.GrantDto Grant {
            // Returns the GrantDto wrapper for the object that getGrant returns, or null when Java
            // returns null.
            get
            {
                const string __id = "getGrant.()Lnet/selvofen/mc/model/GrantDto;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // GetObject reuses a managed peer already registered for the same Java object, or
                // otherwise creates a GrantDto wrapper. TransferLocalRef lets that wrapper take
                // over the local reference and release it.
                return global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.GrantDto> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            // Passes the wrapper's existing handle. No new reference is created, so the finally
            // block has nothing to delete.
            [global::Android.Runtime.Register ("setGrant", "(Lnet/selvofen/mc/model/GrantDto;)V", "GetSetGrant_Lnet_selvofen_mc_model_GrantDto_Handler")] set {
                const string __id = "setGrant.(Lnet/selvofen/mc/model/GrantDto;)V";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // A null GrantDto is sent as IntPtr.Zero, which Java sees as null; any other
                    // value is sent as its own JNI handle.
                    __args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // KeepAlive keeps value reachable until setGrant has returned, so the wrapper
                    // cannot be finalized and its handle released while Java is still using it.
                    GC.KeepAlive (value);
                }
            }
        }

        /// <java-name>
        /// getGrantId
        /// </java-name>
        [global::Android.Runtime.Register ("getGrantId", "()Ljava/lang/String;", "GetGetGrantIdHandler")]
        public unsafe virtual string GrantId {
            // Reads getGrantId as a .NET string, following the same TransferLocalRef conversion as
            // the other string getters.
            get
            {
                const string __id = "getGrantId.()Ljava/lang/String;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            // Setter for setGrantId; a null value is forwarded to Java as null.
            [global::Android.Runtime.Register ("setGrantId", "(Ljava/lang/String;)V", "GetSetGrantId_Ljava_lang_String_Handler")] set {
                const string __id = "setGrantId.(Ljava/lang/String;)V";
                IntPtr native_grantId = JNIEnv.NewString (value);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_grantId);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Frees the temporary Java string for the grant id, whether or not setGrantId
                    // threw.
                    JNIEnv.DeleteLocalRef (native_grantId);
                }
            }
        }

        /// <java-name>
        /// getId
        /// </java-name>
        [global::Android.Runtime.Register ("getId", "()Ljava/lang/String;", "GetGetIdHandler")]
        public unsafe virtual string Id {
            // Reads getId. The result is a fresh .NET string on each call, so comparing two reads
            // needs string equality, not reference equality.
            get
            {
                const string __id = "getId.()Ljava/lang/String;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            // Forwards value to setId through a temporary Java string that is deleted in the
            // finally block.
            [global::Android.Runtime.Register ("setId", "(Ljava/lang/String;)V", "GetSetId_Ljava_lang_String_Handler")] set {
                const string __id = "setId.(Ljava/lang/String;)V";
                IntPtr native_id = JNIEnv.NewString (value);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_id);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    JNIEnv.DeleteLocalRef (native_id);
                }
            }
        }

        /// <java-name>
        /// getKey
        /// </java-name>
        [global::Android.Runtime.Register ("getKey", "()Lnet/selvofen/mc/model/SymmetricKey;", "GetGetKeyHandler")]
        public unsafe virtual global::Net.Selvofen.MC.Model.SymmetricKey Key {
            // Returns the SymmetricKey wrapper for the object returned by getKey, or null.
            get
            {
                const string __id = "getKey.()Lnet/selvofen/mc/model/SymmetricKey;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // As with Grant, an existing peer for the same Java object is reused when one
                // exists, and the wrapper takes ownership of the returned local reference.
                return global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.SymmetricKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            // Sends the key wrapper's own handle to setKey; the Java method receives a reference
            // to the same Java object, not a copy of it.
            [global::Android.Runtime.Register ("setKey", "(Lnet/selvofen/mc/model/SymmetricKey;)V", "GetSetKey_Lnet_selvofen_mc_model_SymmetricKey_Handler")] set {
                const string __id = "setKey.(Lnet/selvofen/mc/model/SymmetricKey;)V";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // Null becomes IntPtr.Zero; any other value is cast to Java.Lang.Object only
                    // so that its Handle can be read.
                    __args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Keeps the key wrapper alive across the JNI call so its handle stays valid
                    // until setKey returns.
                    GC.KeepAlive (value);
                }
            }
        }

        /// <java-name>
        /// getLockId
        /// </java-name>
        [global::Android.Runtime.Register ("getLockId", "()Ljava/lang/String;", "GetGetLockIdHandler")]
        public unsafe virtual string LockId {
            // Reads getLockId with the same string conversion as the other getters.
            get
            {
                const string __id = "getLockId.()Ljava/lang/String;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            // Writes the lock id through setLockId; the Java string made for the call is deleted
            // afterwards.
            [global::Android.Runtime.Register ("setLockId", "(Ljava/lang/String;)V", "GetSetLockId_Ljava_lang_String_Handler")] set {
                const string __id = "setLockId.(Ljava/lang/String;)V";
                IntPtr native_lockId = JNIEnv.NewString (value);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_lockId);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    JNIEnv.DeleteLocalRef (native_lockId);
                }
            }
        }

        /// <java-name>
        /// getNow
        /// </java-name>
        [global::Android.Runtime.Register ("getNow", "()Ljava/util/Date;", "GetGetNowHandler")]
        public unsafe virtual global::Java.Util.Date Now {
            // Exposes the Java java.util.Date wrapper from getNow as is; no conversion to
            // System.DateTime is done here.
            get
            {
                const string __id = "getNow.()Ljava/util/Date;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // Wraps or reuses a peer for the returned Date and lets it own the local
                // reference.
                return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            // Passes the Date wrapper's handle to setNow; null is sent as Java null.
            [global::Android.Runtime.Register ("setNow", "(Ljava/util/Date;)V", "GetSetNow_Ljava_util_Date_Handler")] set {
                const string __id = "setNow.(Ljava/util/Date;)V";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Keeps the Date wrapper alive until setNow has returned.
                    GC.KeepAlive (value);
                }
            }
        }

        /// <java-name>
        /// getRclSerialNumber
        /// </java-name>
        [global::Android.Runtime.Register ("getRclSerialNumber", "()J", "GetGetRclSerialNumberHandler")]
        public unsafe virtual long RclSerialNumber {
            // A Java long property; "J" in the signature is JNI's code for long. Primitives come
            // back by value, so there is no reference to manage.
            get
            {
                const string __id = "getRclSerialNumber.()J";
                // InvokeVirtualInt64Method returns the 64-bit value directly, with no conversion
                // step.
                return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
            }
            // Signature "(J)V" means the setter takes one long and returns nothing.
            [global::Android.Runtime.Register ("setRclSerialNumber", "(J)V", "GetSetRclSerialNumber_JHandler")] set {
                const string __id = "setRclSerialNumber.(J)V";
                // The long is stored straight into the argument slot. No try/finally is needed
                // because nothing is allocated that must be released.
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }
        }

        /// <java-name>
        /// getRenewableFrom
        /// </java-name>
        [global::Android.Runtime.Register ("getRenewableFrom", "()Ljava/lang/String;", "GetGetRenewableFromHandler")]
        public unsafe virtual string RenewableFrom {
            // Reads getRenewableFrom as text. Any format the string follows is decided on the Java
            // side, not here.
            get
            {
                const string __id = "getRenewableFrom.()Ljava/lang/String;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            // Writes the value through setRenewableFrom with the usual temporary Java string.
            [global::Android.Runtime.Register ("setRenewableFrom", "(Ljava/lang/String;)V", "GetSetRenewableFrom_Ljava_lang_String_Handler")] set {
                const string __id = "setRenewableFrom.(Ljava/lang/String;)V";
                IntPtr native_renewableFrom = JNIEnv.NewString (value);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_renewableFrom);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    JNIEnv.DeleteLocalRef (native_renewableFrom);
                }
            }
        }

        /// <java-name>
        /// getValidBefore
        /// </java-name>
        [global::Android.Runtime.Register ("getValidBefore", "()Ljava/lang/String;", "GetGetValidBeforeHandler")]
        public unsafe virtual string ValidBefore {
            // Reads getValidBefore with the same TransferLocalRef conversion.
            get
            {
                const string __id = "getValidBefore.()Ljava/lang/String;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            // Writes the value through setValidBefore; a null value reaches Java as null.
            [global::Android.Runtime.Register ("setValidBefore", "(Ljava/lang/String;)V", "GetSetValidBefore_Ljava_lang_String_Handler")] set {
                const string __id = "setValidBefore.(Ljava/lang/String;)V";
                IntPtr native_validBefore = JNIEnv.NewString (value);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_validBefore);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    JNIEnv.DeleteLocalRef (native_validBefore);
                }
            }
        }

        /// <java-name>
        /// getValidFrom
        /// </java-name>
        [global::Android.Runtime.Register ("getValidFrom", "()Ljava/lang/String;", "GetGetValidFromHandler")]
        public unsafe virtual string ValidFrom {
            // Reads getValidFrom as a .NET string.
            get
            {
                const string __id = "getValidFrom.()Ljava/lang/String;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            // Writes the value through setValidFrom and deletes the temporary reference in
            // finally.
            [global::Android.Runtime.Register ("setValidFrom", "(Ljava/lang/String;)V", "GetSetValidFrom_Ljava_lang_String_Handler")] set {
                const string __id = "setValidFrom.(Ljava/lang/String;)V";
                IntPtr native_validFrom = JNIEnv.NewString (value);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_validFrom);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    JNIEnv.DeleteLocalRef (native_validFrom);
                }
            }
        }

        /// <summary>
        /// Reads getMobileArtifacts, whose JNI type "[[B" is a Java byte[][], as a managed jagged
        /// array.
        /// </summary>
        [global::Android.Runtime.Register ("getMobileArtifacts", "()[[B", "GetGetMobileArtifactsHandler")]
        public unsafe virtual byte[] [] GetMobileArtifacts ()
        {
            const string __id = "getMobileArtifacts.()[[B";
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
            // GetArray builds a new managed array from the Java array's contents, with
            // typeof(byte[]) naming the element type so that each inner Java byte array becomes a
            // managed byte[]. Editing the result does not change the Java object unless it is
            // passed back through SetMobileArtifacts.
            return (byte[] []) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte[]));
        }

        /// <summary>
        /// Reads getRevocationList, a flat Java byte[] ("[B").
        /// </summary>
        [global::Android.Runtime.Register ("getRevocationList", "()[B", "GetGetRevocationListHandler")]
        public unsafe virtual byte[] GetRevocationList ()
        {
            const string __id = "getRevocationList.()[B";
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
            // Here the element type is typeof(byte), giving a one-dimensional byte[] that matches
            // "[B".
            return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
        }

        /// <summary>
        /// Reads getServerItems as a jagged array, converted the same way as GetMobileArtifacts.
        /// </summary>
        [global::Android.Runtime.Register ("getServerItems", "()[[B", "GetGetServerItemsHandler")]
        public unsafe virtual byte[] [] GetServerItems ()
        {
            const string __id = "getServerItems.()[[B";
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
            return (byte[] []) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte[]));
        }

        /// <summary>
        /// Copies the jagged array into a new Java byte[][] and passes it to setMobileArtifacts.
        /// </summary>
        [global::Android.Runtime.Register ("setMobileArtifacts", "([[B)V", "GetSetMobileArtifacts_arrayarrayBHandler")]
        public unsafe virtual void SetMobileArtifacts (byte[] [] mobileArtifacts)
        {
            const string __id = "setMobileArtifacts.([[B)V";
            // NewArray gives IntPtr.Zero for a null argument, so Java receives null.
            IntPtr native_mobileArtifacts = JNIEnv.NewArray (mobileArtifacts);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_mobileArtifacts);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // For non-null input, the Java array's contents are copied back into the caller's
                // array after the call, so any in-place change made by Java shows up in managed
                // code; the local reference is then deleted. With null input there is no Java
                // array to copy from or delete.
                if (mobileArtifacts != null) {
                    JNIEnv.CopyArray (native_mobileArtifacts, mobileArtifacts);
                    JNIEnv.DeleteLocalRef (native_mobileArtifacts);
                }
                // Keeps the managed array reachable until the Java call and the copy-back have
                // both finished.
                GC.KeepAlive (mobileArtifacts);
            }
        }

        /// <summary>
        /// Passes a flat byte array to setRevocationList as a new Java byte[].
        /// </summary>
        [global::Android.Runtime.Register ("setRevocationList", "([B)V", "GetSetRevocationList_arrayBHandler")]
        public unsafe virtual void SetRevocationList (byte[] revocationList)
        {
            const string __id = "setRevocationList.([B)V";
            IntPtr native_revocationList = JNIEnv.NewArray (revocationList);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_revocationList);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Copy-back example: if setRevocationList changes element 0 of its array to 7,
                // then revocationList[0] is 7 after this method returns.
                if (revocationList != null) {
                    JNIEnv.CopyArray (native_revocationList, revocationList);
                    JNIEnv.DeleteLocalRef (native_revocationList);
                }
                GC.KeepAlive (revocationList);
            }
        }

        /// <summary>
        /// Passes the jagged server items to setServerItems with the same copy-in and copy-back
        /// steps as SetMobileArtifacts.
        /// </summary>
        [global::Android.Runtime.Register ("setServerItems", "([[B)V", "GetSetServerItems_arrayarrayBHandler")]
        public unsafe virtual void SetServerItems (byte[] [] serverItems)
        {
            const string __id = "setServerItems.([[B)V";
            IntPtr native_serverItems = JNIEnv.NewArray (serverItems);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_serverItems);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Copies back and releases the temporary Java array only when one was created.
                if (serverItems != null) {
                    JNIEnv.CopyArray (native_serverItems, serverItems);
                    JNIEnv.DeleteLocalRef (native_serverItems);
                }
                GC.KeepAlive (serverItems);
            }
        }

        /// <summary>
        /// Holds the delegate that Java's native method registration binds for getAutorenewedAt, so
        /// that an override of AutorenewedAt in a managed subclass is reached when Java calls the
        /// method. It starts as null.
        /// </summary>
        static Delegate? cb_getAutorenewedAt;
#pragma warning disable 0169
        /// <summary>
        /// Named by the connector string in the property's Register attribute, which is how the
        /// runtime finds it. It builds the delegate on the first request and returns the cached one
        /// afterwards.
        /// </summary>
        static Delegate GetGetAutorenewedAtHandler ()
        {
            // JNINativeWrapper.CreateDelegate wraps the n_ method so that a managed exception is
            // handed to Java instead of crossing the native boundary unhandled.
            if (cb_getAutorenewedAt == null)
                cb_getAutorenewedAt = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAutorenewedAt);
            return cb_getAutorenewedAt;
        }

        /// <summary>
        /// Entry point reached from Java. jnienv is the JNI environment and native__this is the
        /// Java object receiving the call.
        /// </summary>
        static IntPtr n_GetAutorenewedAt (IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer because Java owns native__this for the duration of the call and the
            // wrapper must not delete it; the ! asserts that a peer is found.
            global::Net.Selvofen.MC.Model.CryptArtifacts __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.CryptArtifacts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Calls the virtual property, which may be a managed override, and returns a new local
            // reference that Java takes over.
            return JNIEnv.NewString (__this.AutorenewedAt);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for the setAutorenewedAt callback, created on first request.
        /// </summary>
        static Delegate? cb_setAutorenewedAt_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetAutorenewedAt_Ljava_lang_String_Handler ()
        {
            if (cb_setAutorenewedAt_Ljava_lang_String_ == null)
                cb_setAutorenewedAt_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAutorenewedAt_Ljava_lang_String_);
            return cb_setAutorenewedAt_Ljava_lang_String_;
        }

        /// <summary>
        /// Called by Java with the string argument as a raw reference.
        /// </summary>
        static void n_SetAutorenewedAt_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_autorenewedAt)
        {
            global::Net.Selvofen.MC.Model.CryptArtifacts __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.CryptArtifacts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // DoNotTransfer copies the text without freeing the reference Java passed in.
            string? autorenewedAt = JNIEnv.GetString (native_autorenewedAt, JniHandleOwnership.DoNotTransfer);
            // The ! suppresses the nullable warning only; a null Java string still arrives as
            // null.
            __this.AutorenewedAt = autorenewedAt!;
        }
#pragma warning restore 0169

        static Delegate? cb_getAutorenewedBefore;
#pragma warning disable 0169
        static Delegate GetGetAutorenewedBeforeHandler ()
        {
            if (cb_getAutorenewedBefore == null)
                cb_getAutorenewedBefore = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAutorenewedBefore);
            return cb_getAutorenewedBefore;
        }

        /// <summary>
        /// Java-to-managed path for getAutorenewedBefore, returning the managed value as a new Java
        /// string.
        /// </summary>
        static IntPtr n_GetAutorenewedBefore (IntPtr jnienv, IntPtr native__this)
        {
            global::Net.Selvofen.MC.Model.CryptArtifacts __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.CryptArtifacts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.NewString (__this.AutorenewedBefore);
        }
#pragma warning restore 0169

        static Delegate? cb_setAutorenewedBefore_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetAutorenewedBefore_Ljava_lang_String_Handler ()
        {
            if (cb_setAutorenewedBefore_Ljava_lang_String_ == null)
                cb_setAutorenewedBefore_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAutorenewedBefore_Ljava_lang_String_);
            return cb_setAutorenewedBefore_Ljava_lang_String_;
        }

        /// <summary>
        /// Java-to-managed path for setAutorenewedBefore.
        /// </summary>
        static void n_SetAutorenewedBefore_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_autorenewedBefore)
        {
            global::Net.Selvofen.MC.Model.CryptArtifacts __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.CryptArtifacts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            string? autorenewedBefore = JNIEnv.GetString (native_autorenewedBefore, JniHandleOwnership.DoNotTransfer);
            __this.AutorenewedBefore = autorenewedBefore!;
        }
#pragma warning restore 0169

        static Delegate? cb_getGrant;
#pragma warning disable 0169
        static Delegate GetGetGrantHandler ()
        {
            if (cb_getGrant == null)
                cb_getGrant = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetGrant);
            return cb_getGrant;
        }

        /// <summary>
        /// Java-to-managed path for getGrant.
        /// </summary>
        static IntPtr n_GetGrant (IntPtr jnienv, IntPtr native__this)
        {
            global::Net.Selvofen.MC.Model.CryptArtifacts __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.CryptArtifacts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // ToLocalJniHandle returns a new local reference to the Java object behind the
            // wrapper, or IntPtr.Zero when Grant is null.
            return JNIEnv.ToLocalJniHandle (__this.Grant);
        }
#pragma warning restore 0169

        static Delegate? cb_setGrant_Lnet_selvofen_mc_model_GrantDto_;
#pragma warning disable 0169
        static Delegate GetSetGrant_Lnet_selvofen_mc_model_GrantDto_Handler ()
        {
            if (cb_setGrant_Lnet_selvofen_mc_model_GrantDto_ == null)
                cb_setGrant_Lnet_selvofen_mc_model_GrantDto_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetGrant_Lnet_selvofen_mc_model_GrantDto_);
            return cb_setGrant_Lnet_selvofen_mc_model_GrantDto_;
        }

        /// <summary>
        /// Java-to-managed path for setGrant.
        /// </summary>
        static void n_SetGrant_Lnet_selvofen_mc_model_GrantDto_ (IntPtr jnienv, IntPtr native__this, IntPtr native_grant)
        {
            global::Net.Selvofen.MC.Model.CryptArtifacts __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.CryptArtifacts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Finds or creates the GrantDto peer for the argument without taking over Java's
            // reference.
            global::Net.Selvofen.MC.Model.GrantDto? grant = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.GrantDto> (native_grant, JniHandleOwnership.DoNotTransfer);
            __this.Grant = grant!;
        }
#pragma warning restore 0169

        static Delegate? cb_getGrantId;
#pragma warning disable 0169
        static Delegate GetGetGrantIdHandler ()
        {
            if (cb_getGrantId == null)
                cb_getGrantId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetGrantId);
            return cb_getGrantId;
        }

        /// <summary>
        /// Java-to-managed path for getGrantId.
        /// </summary>
        static IntPtr n_GetGrantId (IntPtr jnienv, IntPtr native__this)
        {
            global::Net.Selvofen.MC.Model.CryptArtifacts __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.CryptArtifacts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.NewString (__this.GrantId);
        }
#pragma warning restore 0169

        static Delegate? cb_setGrantId_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetGrantId_Ljava_lang_String_Handler ()
        {
            if (cb_setGrantId_Ljava_lang_String_ == null)
                cb_setGrantId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetGrantId_Ljava_lang_String_);
            return cb_setGrantId_Ljava_lang_String_;
        }

        /// <summary>
        /// Java-to-managed path for setGrantId; the text is copied before the property is set.
        /// </summary>
        static void n_SetGrantId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_grantId)
        {
            global::Net.Selvofen.MC.Model.CryptArtifacts __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.CryptArtifacts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            string? grantId = JNIEnv.GetString (native_grantId, JniHandleOwnership.DoNotTransfer);
            __this.GrantId = grantId!;
        }
#pragma warning restore 0169

        static Delegate? cb_getId;
#pragma warning disable 0169
        static Delegate GetGetIdHandler ()
        {
            if (cb_getId == null)
                cb_getId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetId);
            return cb_getId;
        }

        /// <summary>
        /// Java-to-managed path for getId.
        /// </summary>
        static IntPtr n_GetId (IntPtr jnienv, IntPtr native__this)
        {
            global::Net.Selvofen.MC.Model.CryptArtifacts __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.CryptArtifacts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.NewString (__this.Id);
        }
#pragma warning restore 0169

        static Delegate? cb_setId_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetId_Ljava_lang_String_Handler ()
        {
            if (cb_setId_Ljava_lang_String_ == null)
                cb_setId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetId_Ljava_lang_String_);
            return cb_setId_Ljava_lang_String_;
        }

        /// <summary>
        /// Java-to-managed path for setId.
        /// </summary>
        static void n_SetId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_id)
        {
            global::Net.Selvofen.MC.Model.CryptArtifacts __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.CryptArtifacts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            string? id = JNIEnv.GetString (native_id, JniHandleOwnership.DoNotTransfer);
            __this.Id = id!;
        }
#pragma warning restore 0169

        static Delegate? cb_getKey;
#pragma warning disable 0169
        static Delegate GetGetKeyHandler ()
        {
            if (cb_getKey == null)
                cb_getKey = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetKey);
            return cb_getKey;
        }

        /// <summary>
        /// Returns the key's Java object as a new local reference, or IntPtr.Zero for null.
        /// </summary>
        static IntPtr n_GetKey (IntPtr jnienv, IntPtr native__this)
        {
            global::Net.Selvofen.MC.Model.CryptArtifacts __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.CryptArtifacts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle (__this.Key);
        }
#pragma warning restore 0169

        static Delegate? cb_setKey_Lnet_selvofen_mc_model_SymmetricKey_;
#pragma warning disable 0169
        static Delegate GetSetKey_Lnet_selvofen_mc_model_SymmetricKey_Handler ()
        {
            if (cb_setKey_Lnet_selvofen_mc_model_SymmetricKey_ == null)
                cb_setKey_Lnet_selvofen_mc_model_SymmetricKey_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetKey_Lnet_selvofen_mc_model_SymmetricKey_);
            return cb_setKey_Lnet_selvofen_mc_model_SymmetricKey_;
        }

        /// <summary>
        /// Java-to-managed path for setKey.
        /// </summary>
        static void n_SetKey_Lnet_selvofen_mc_model_SymmetricKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_key)
        {
            global::Net.Selvofen.MC.Model.CryptArtifacts __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.CryptArtifacts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Wraps the incoming key reference without owning it, since Java still holds it.
            global::Net.Selvofen.MC.Model.SymmetricKey? key = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.SymmetricKey> (native_key, JniHandleOwnership.DoNotTransfer);
            __this.Key = key!;
        }
#pragma warning restore 0169

        static Delegate? cb_getLockId;
#pragma warning disable 0169
        static Delegate GetGetLockIdHandler ()
        {
            if (cb_getLockId == null)
                cb_getLockId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLockId);
            return cb_getLockId;
        }

        /// <summary>
        /// Java-to-managed path for getLockId.
        /// </summary>
        static IntPtr n_GetLockId (IntPtr jnienv, IntPtr native__this)
        {
            global::Net.Selvofen.MC.Model.CryptArtifacts __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.CryptArtifacts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.NewString (__this.LockId);
        }
#pragma warning restore 0169

        static Delegate? cb_setLockId_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetLockId_Ljava_lang_String_Handler ()
        {
            if (cb_setLockId_Ljava_lang_String_ == null)
                cb_setLockId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetLockId_Ljava_lang_String_);
            return cb_setLockId_Ljava_lang_String_;
        }

        /// <summary>
        /// Java-to-managed path for setLockId.
        /// </summary>
        static void n_SetLockId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_lockId)
        {
            global::Net.Selvofen.MC.Model.CryptArtifacts __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.CryptArtifacts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            string? lockId = JNIEnv.GetString (native_lockId, JniHandleOwnership.DoNotTransfer);
            __this.LockId = lockId!;
        }
#pragma warning restore 0169

        static Delegate? cb_getNow;
#pragma warning disable 0169
        static Delegate GetGetNowHandler ()
        {
            if (cb_getNow == null)
                cb_getNow = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetNow);
            return cb_getNow;
        }

        /// <summary>
        /// Returns the Date's Java object to the caller as a new local reference.
        /// </summary>
        static IntPtr n_GetNow (IntPtr jnienv, IntPtr native__this)
        {
            global::Net.Selvofen.MC.Model.CryptArtifacts __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.CryptArtifacts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle (__this.Now);
        }
#pragma warning restore 0169

        static Delegate? cb_setNow_Ljava_util_Date_;
#pragma warning disable 0169
        static Delegate GetSetNow_Ljava_util_Date_Handler ()
        {
            if (cb_setNow_Ljava_util_Date_ == null)
                cb_setNow_Ljava_util_Date_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetNow_Ljava_util_Date_);
            return cb_setNow_Ljava_util_Date_;
        }

        /// <summary>
        /// Java-to-managed path for setNow.
        /// </summary>
        static void n_SetNow_Ljava_util_Date_ (IntPtr jnienv, IntPtr native__this, IntPtr native_now)
        {
            global::Net.Selvofen.MC.Model.CryptArtifacts __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.CryptArtifacts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Java.Util.Date? now = global::Java.Lang.Object.GetObject<global::Java.Util.Date> (native_now, JniHandleOwnership.DoNotTransfer);
            __this.Now = now!;
        }
#pragma warning restore 0169

        static Delegate? cb_getRclSerialNumber;
#pragma warning disable 0169
        static Delegate GetGetRclSerialNumberHandler ()
        {
            // The delegate type returns long to match the JNI long result, with no handle
            // conversion.
            if (cb_getRclSerialNumber == null)
                cb_getRclSerialNumber = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetRclSerialNumber);
            return cb_getRclSerialNumber;
        }

        /// <summary>
        /// Java-to-managed path for getRclSerialNumber; the long value is returned unchanged.
        /// </summary>
        static long n_GetRclSerialNumber (IntPtr jnienv, IntPtr native__this)
        {
            global::Net.Selvofen.MC.Model.CryptArtifacts __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.CryptArtifacts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.RclSerialNumber;
        }
#pragma warning restore 0169

        static Delegate? cb_setRclSerialNumber_J;
#pragma warning disable 0169
        static Delegate GetSetRclSerialNumber_JHandler ()
        {
            // The Action takes a long as its third parameter, matching "(J)V".
            if (cb_setRclSerialNumber_J == null)
                cb_setRclSerialNumber_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetRclSerialNumber_J);
            return cb_setRclSerialNumber_J;
        }

        /// <summary>
        /// Java-to-managed path for setRclSerialNumber; the value is assigned as received.
        /// </summary>
        static void n_SetRclSerialNumber_J (IntPtr jnienv, IntPtr native__this, long rclSerialNumber)
        {
            global::Net.Selvofen.MC.Model.CryptArtifacts __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.CryptArtifacts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.RclSerialNumber = rclSerialNumber;
        }
#pragma warning restore 0169

        static Delegate? cb_getRenewableFrom;
#pragma warning disable 0169
        static Delegate GetGetRenewableFromHandler ()
        {
            if (cb_getRenewableFrom == null)
                cb_getRenewableFrom = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRenewableFrom);
            return cb_getRenewableFrom;
        }

        /// <summary>
        /// Java-to-managed path for getRenewableFrom.
        /// </summary>
        static IntPtr n_GetRenewableFrom (IntPtr jnienv, IntPtr native__this)
        {
            global::Net.Selvofen.MC.Model.CryptArtifacts __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.CryptArtifacts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.NewString (__this.RenewableFrom);
        }
#pragma warning restore 0169

        static Delegate? cb_setRenewableFrom_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetRenewableFrom_Ljava_lang_String_Handler ()
        {
            if (cb_setRenewableFrom_Ljava_lang_String_ == null)
                cb_setRenewableFrom_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetRenewableFrom_Ljava_lang_String_);
            return cb_setRenewableFrom_Ljava_lang_String_;
        }

        /// <summary>
        /// Java-to-managed path for setRenewableFrom.
        /// </summary>
        static void n_SetRenewableFrom_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_renewableFrom)
        {
            global::Net.Selvofen.MC.Model.CryptArtifacts __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.CryptArtifacts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            string? renewableFrom = JNIEnv.GetString (native_renewableFrom, JniHandleOwnership.DoNotTransfer);
            __this.RenewableFrom = renewableFrom!;
        }
#pragma warning restore 0169

        static Delegate? cb_getValidBefore;
#pragma warning disable 0169
        static Delegate GetGetValidBeforeHandler ()
        {
            if (cb_getValidBefore == null)
                cb_getValidBefore = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetValidBefore);
            return cb_getValidBefore;
        }

        /// <summary>
        /// Java-to-managed path for getValidBefore.
        /// </summary>
        static IntPtr n_GetValidBefore (IntPtr jnienv, IntPtr native__this)
        {
            global::Net.Selvofen.MC.Model.CryptArtifacts __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.CryptArtifacts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.NewString (__this.ValidBefore);
        }
#pragma warning restore 0169

        static Delegate? cb_setValidBefore_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetValidBefore_Ljava_lang_String_Handler ()
        {
            if (cb_setValidBefore_Ljava_lang_String_ == null)
                cb_setValidBefore_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetValidBefore_Ljava_lang_String_);
            return cb_setValidBefore_Ljava_lang_String_;
        }

        /// <summary>
        /// Java-to-managed path for setValidBefore.
        /// </summary>
        static void n_SetValidBefore_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_validBefore)
        {
            global::Net.Selvofen.MC.Model.CryptArtifacts __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.CryptArtifacts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            string? validBefore = JNIEnv.GetString (native_validBefore, JniHandleOwnership.DoNotTransfer);
            __this.ValidBefore = validBefore!;
        }
#pragma warning restore 0169

        static Delegate? cb_getValidFrom;
#pragma warning disable 0169
        static Delegate GetGetValidFromHandler ()
        {
            if (cb_getValidFrom == null)
                cb_getValidFrom = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetValidFrom);
            return cb_getValidFrom;
        }

        /// <summary>
        /// Java-to-managed path for getValidFrom.
        /// </summary>
        static IntPtr n_GetValidFrom (IntPtr jnienv, IntPtr native__this)
        {
            global::Net.Selvofen.MC.Model.CryptArtifacts __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.CryptArtifacts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.NewString (__this.ValidFrom);
        }
#pragma warning restore 0169

        static Delegate? cb_setValidFrom_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetValidFrom_Ljava_lang_String_Handler ()
        {
            if (cb_setValidFrom_Ljava_lang_String_ == null)
                cb_setValidFrom_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetValidFrom_Ljava_lang_String_);
            return cb_setValidFrom_Ljava_lang_String_;
        }

        /// <summary>
        /// Java-to-managed path for setValidFrom.
        /// </summary>
        static void n_SetValidFrom_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_validFrom)
        {
            global::Net.Selvofen.MC.Model.CryptArtifacts __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.CryptArtifacts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            string? validFrom = JNIEnv.GetString (native_validFrom, JniHandleOwnership.DoNotTransfer);
            __this.ValidFrom = validFrom!;
        }
#pragma warning restore 0169

        static Delegate? cb_getMobileArtifacts;
#pragma warning disable 0169
        static Delegate GetGetMobileArtifactsHandler ()
        {
            if (cb_getMobileArtifacts == null)
                cb_getMobileArtifacts = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMobileArtifacts);
            return cb_getMobileArtifacts;
        }

        /// <summary>
        /// Java-to-managed path for getMobileArtifacts.
        /// </summary>
        static IntPtr n_GetMobileArtifacts (IntPtr jnienv, IntPtr native__this)
        {
            global::Net.Selvofen.MC.Model.CryptArtifacts __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.CryptArtifacts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // NewArray builds a new Java byte[][] from the managed result and returns its local
            // reference to Java.
            return JNIEnv.NewArray (__this.GetMobileArtifacts ());
        }
#pragma warning restore 0169

        static Delegate? cb_getRevocationList;
#pragma warning disable 0169
        static Delegate GetGetRevocationListHandler ()
        {
            if (cb_getRevocationList == null)
                cb_getRevocationList = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRevocationList);
            return cb_getRevocationList;
        }

        static IntPtr n_GetRevocationList (IntPtr jnienv, IntPtr native__this)
        {
            global::Net.Selvofen.MC.Model.CryptArtifacts __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.CryptArtifacts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Returns the managed revocation list as a new Java byte[].
            return JNIEnv.NewArray (__this.GetRevocationList ());
        }
#pragma warning restore 0169

        static Delegate? cb_getServerItems;
#pragma warning disable 0169
        static Delegate GetGetServerItemsHandler ()
        {
            if (cb_getServerItems == null)
                cb_getServerItems = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetServerItems);
            return cb_getServerItems;
        }

        static IntPtr n_GetServerItems (IntPtr jnienv, IntPtr native__this)
        {
            global::Net.Selvofen.MC.Model.CryptArtifacts __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.CryptArtifacts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Returns the managed server items as a new Java byte[][].
            return JNIEnv.NewArray (__this.GetServerItems ());
        }
#pragma warning restore 0169

        static Delegate? cb_setMobileArtifacts_arrayarrayB;
#pragma warning disable 0169
        static Delegate GetSetMobileArtifacts_arrayarrayBHandler ()
        {
            if (cb_setMobileArtifacts_arrayarrayB == null)
                cb_setMobileArtifacts_arrayarrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetMobileArtifacts_arrayarrayB);
            return cb_setMobileArtifacts_arrayarrayB;
        }

        /// <summary>
        /// Java-to-managed path for setMobileArtifacts.
        /// </summary>
        static void n_SetMobileArtifacts_arrayarrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_mobileArtifacts)
        {
            global::Net.Selvofen.MC.Model.CryptArtifacts __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.CryptArtifacts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Builds a managed copy of the Java argument without freeing Java's reference to it.
            byte[] []? mobileArtifacts = (byte[] []?) JNIEnv.GetArray (native_mobileArtifacts, JniHandleOwnership.DoNotTransfer, typeof (byte[]));
            __this.SetMobileArtifacts (mobileArtifacts!);
            // After the managed setter runs, the managed contents are copied back into the Java
            // array, so the Java caller sees any in-place changes. This mirrors what
            // SetMobileArtifacts does in the other direction.
            if (mobileArtifacts != null)
                JNIEnv.CopyArray (mobileArtifacts, native_mobileArtifacts);
        }
#pragma warning restore 0169

        static Delegate? cb_setRevocationList_arrayB;
#pragma warning disable 0169
        static Delegate GetSetRevocationList_arrayBHandler ()
        {
            if (cb_setRevocationList_arrayB == null)
                cb_setRevocationList_arrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetRevocationList_arrayB);
            return cb_setRevocationList_arrayB;
        }

        static void n_SetRevocationList_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_revocationList)
        {
            global::Net.Selvofen.MC.Model.CryptArtifacts __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.CryptArtifacts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // A flat byte array is read here, so the element type is typeof(byte).
            byte[]? revocationList = (byte[]?) JNIEnv.GetArray (native_revocationList, JniHandleOwnership.DoNotTransfer, typeof (byte));
            __this.SetRevocationList (revocationList!);
            // Copies any change made by the managed setter back into the caller's Java array.
            if (revocationList != null)
                JNIEnv.CopyArray (revocationList, native_revocationList);
        }
#pragma warning restore 0169

        static Delegate? cb_setServerItems_arrayarrayB;
#pragma warning disable 0169
        static Delegate GetSetServerItems_arrayarrayBHandler ()
        {
            if (cb_setServerItems_arrayarrayB == null)
                cb_setServerItems_arrayarrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetServerItems_arrayarrayB);
            return cb_setServerItems_arrayarrayB;
        }

        static void n_SetServerItems_arrayarrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_serverItems)
        {
            global::Net.Selvofen.MC.Model.CryptArtifacts __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.CryptArtifacts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Builds a managed jagged copy of the Java server items argument.
            byte[] []? serverItems = (byte[] []?) JNIEnv.GetArray (native_serverItems, JniHandleOwnership.DoNotTransfer, typeof (byte[]));
            __this.SetServerItems (serverItems!);
            // Copy-back runs only for a non-null argument, since a null Java array produces no
            // managed array.
            if (serverItems != null)
                JNIEnv.CopyArray (serverItems, native_serverItems);
        }
#pragma warning restore 0169

        /// <summary>
        /// Per-class cache of the JNI class and resolved method IDs, keyed by the __id strings;
        /// every Java call in this class goes through it. The class name given here must match the
        /// one in the type's Register attribute.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("net/selvofen/mc/model/CryptArtifacts", typeof (CryptArtifacts));

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            // Reports the JNI class of this binding to base-class code, using the same handle as
            // class_ref.
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            // Reports the managed type that _members was built for, which is CryptArtifacts.
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used by the runtime to wrap an existing Java instance; transfer states whether the
        /// wrapper takes ownership of javaReference.
        /// </summary>
        protected CryptArtifacts (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// Creates a new Java CryptArtifacts through its no-argument constructor "()V" and binds
        /// this wrapper to it.
        /// </summary>
        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public unsafe CryptArtifacts () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // The handle is already set when this constructor runs for a managed object that Java
            // itself created, and in that case no second Java instance may be made.
            if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
                return;

            const string __id = "()V";
            // The runtime type is passed so that a managed subclass is instantiated through its
            // own Java class instead of CryptArtifacts, which keeps its overrides reachable from
            // Java.
            var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
            // SetHandle turns the new local reference into this wrapper's own handle and releases
            // the local one.
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            // Completes construction using the same "()V" constructor key; it must follow
            // SetHandle, since it works on the handle that SetHandle stored.
            _members.InstanceMethods.FinishCreateInstance (__id, this, null);
        }
    }
}
