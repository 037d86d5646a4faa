/*
 * Wraps a Java record that ties a lock to a client, holding a bound lock id, a physical lock id, a
 * LockType, a title and a client reference, so managed code can build one and read it through JNI.
 * The constructor converts four strings into JNI references and passes the LockType by its
 * existing handle. It then runs the Java constructor and frees the strings. Each getter invokes
 * the Java getter through _members and converts the result. Each cb_ delegate is created on first
 * use by its Get…Handler and lets Java reach a managed getter override through the matching n_
 * method.
 */
using Android.Runtime;
using System;

namespace Com.Obrevan.Mobile.Model
{
    /// <java-name>com/obrevan/mobile/model/BoundLock</java-name>
    [global::Android.Runtime.RegisterAttribute("com/obrevan/mobile/model/BoundLock", DoNotGenerateAcw = true)]
    public class BoundLock : global::Java.Lang.Object
    {
        /// <summary>
        /// Peer member table for com/obrevan/mobile/model/BoundLock. Every lookup below depends on
        /// this name matching the Register attribute. Unlike BleLock, this class does not implement
        /// ISerializable.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("com/obrevan/mobile/model/BoundLock", typeof(BoundLock));

        /// <summary>
        /// One cached callback delegate per Java getter; each is null until its handler method
        /// first runs. These fields are separate from BleLock's even where the names match, as with
        /// cb_getPhysicalLockId.
        /// </summary>
        static Delegate? cb_getBoundLockId;
        static Delegate? cb_getClientRef;
        static Delegate? cb_getLockType;
        static Delegate? cb_getPhysicalLockId;
        static Delegate? cb_getTitle;

        /// <summary>
        /// Class handle of the Java BoundLock type, as resolved by _members.
        /// </summary>
        internal static new IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// <para>Android's internal wrapper class to describe this mono class' place in Android's inheritance.</para>
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                // Returns the shared static table, so base-class lookups use BoundLock's Java
                // class.
                return _members;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get
            {
                // Same class handle as class_ref.
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get
            {
                // Managed type registered with _members, which is BoundLock.
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Used when a managed wrapper is needed for a Java BoundLock that already exists; no Java
        /// constructor runs.
        /// </summary>
        protected BoundLock(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>
        /// <para>Creates an instance of this class.</para>
        /// </summary>
        /// <java-name>
        /// &lt;init&gt;
        /// </java-name>
        [global::Android.Runtime.RegisterAttribute(".ctor", "(Ljava/lang/String;Ljava/lang/String;Lcom/obrevan/mobile/model/LockType;Ljava/lang/String;Ljava/lang/String;)V", "")]
        public unsafe BoundLock(string boundLockId, string physicalLockId, global::Com.Obrevan.Mobile.Model.LockType? lockType, string title, string clientRef)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Skips construction when a Java peer is already attached, so the Java constructor
            // never runs twice for one wrapper.
            if (Handle != global::System.IntPtr.Zero)
                return;

            // Four temporary string references, owned by this method and released in the finally
            // block whatever happens.
            IntPtr native_boundLockId = Android.Runtime.JNIEnv.NewString(boundLockId);
            IntPtr native_physicalLockId = Android.Runtime.JNIEnv.NewString(physicalLockId);
            IntPtr native_title = Android.Runtime.JNIEnv.NewString(title);
            IntPtr native_clientRef = Android.Runtime.JNIEnv.NewString(clientRef);

            // Three strings surround a LockType object in this signature; the argument slots below
            // must follow the same order, with lockType third.
            const string __id = "(Ljava/lang/String;Ljava/lang/String;Lcom/obrevan/mobile/model/LockType;Ljava/lang/String;Ljava/lang/String;)V";
            try
            {
                // Stack storage for the five arguments, valid only for the duration of this call.
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[5];
                __args[0] = new global::Java.Interop.JniArgumentValue(native_boundLockId);
                __args[1] = new global::Java.Interop.JniArgumentValue(native_physicalLockId);
                // LockType is a bound Java object, so its handle is passed directly and no
                // temporary reference is created; null becomes Java null.
                __args[2] = new global::Java.Interop.JniArgumentValue((lockType == null) ? IntPtr.Zero : lockType.Handle);
                __args[3] = new global::Java.Interop.JniArgumentValue(native_title);
                __args[4] = new global::Java.Interop.JniArgumentValue(native_clientRef);
                // Obtains the Java object for the runtime type, which may be a managed subclass,
                // adopts its local reference as this wrapper's handle, then finishes construction
                // with the same five arguments.
                var __r = _members.InstanceMethods.StartCreateInstance(__id, ((object)this).GetType(), __args);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(__id, this, __args);
            }
            finally
            {
                // Unlike BleLock there is no array to copy back; only the string references need
                // freeing.
                Android.Runtime.JNIEnv.DeleteLocalRef(native_boundLockId);
                Android.Runtime.JNIEnv.DeleteLocalRef(native_physicalLockId);
                Android.Runtime.JNIEnv.DeleteLocalRef(native_title);
                Android.Runtime.JNIEnv.DeleteLocalRef(native_clientRef);
                // lockType's handle was passed raw, so the object must stay reachable until the
                // call returns.
                global::System.GC.KeepAlive(lockType);
            }
        }

        /// <summary>
        /// Connector for getBoundLockId; builds the callback delegate on first use and reuses it
        /// afterwards.
        /// </summary>
        static Delegate GetGetBoundLockIdHandler()
        {
            if (cb_getBoundLockId == null)
                cb_getBoundLockId = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetBoundLockId));
            return cb_getBoundLockId;
        }

        /// <summary>
        /// Called from Java on an object backed by a managed instance: looks up the wrapper without
        /// taking the reference, reads BoundLockId and returns a new Java string, so Java sees any
        /// managed override.
        /// </summary>
        static IntPtr n_GetBoundLockId(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Model.BoundLock>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return Android.Runtime.JNIEnv.NewString(__this.BoundLockId);
        }

        public virtual unsafe string? BoundLockId
        {
            [global::Android.Runtime.Register("getBoundLockId", "()Ljava/lang/String;", "GetGetBoundLockIdHandler")]
            get
            {
                // Key into _members: the method name, a dot, then the JNI signature; a mismatch
                // with the Java method makes the lookup fail.
                const string __id = "getBoundLockId.()Ljava/lang/String;";

                try
                {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    // Takes the returned local reference, frees it and yields the string, or null
                    // when Java returned null.
                    return Android.Runtime.JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Builds and caches the getClientRef callback on first use.
        /// </summary>
        static Delegate GetGetClientRefHandler()
        {
            if (cb_getClientRef == null)
                cb_getClientRef = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetClientRef));
            return cb_getClientRef;
        }

        static IntPtr n_GetClientRef(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Model.BoundLock>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Returns a new local string reference built from the managed ClientRef value.
            return Android.Runtime.JNIEnv.NewString(__this.ClientRef);
        }

        public virtual unsafe string? ClientRef
        {
            [global::Android.Runtime.Register("getClientRef", "()Ljava/lang/String;", "GetGetClientRefHandler")]
            get
            {
                const string __id = "getClientRef.()Ljava/lang/String;";

                try
                {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    return Android.Runtime.JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Builds and caches the getLockType callback over n_GetLockType.
        /// </summary>
        static Delegate GetGetLockTypeHandler()
        {
            if (cb_getLockType == null)
                cb_getLockType = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetLockType));
            return cb_getLockType;
        }

        static IntPtr n_GetLockType(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Model.BoundLock>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // LockType is an object, not a string, so a local reference to its Java peer is
            // returned; a null property maps to a zero handle.
            return Android.Runtime.JNIEnv.ToLocalJniHandle(__this.LockType);
        }

        public virtual unsafe global::Com.Obrevan.Mobile.Model.LockType? LockType
        {
            [global::Android.Runtime.Register("getLockType", "()Lcom/obrevan/mobile/model/LockType;", "GetGetLockTypeHandler")]
            get
            {
                const string __id = "getLockType.()Lcom/obrevan/mobile/model/LockType;";

                try
                {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    // Wraps the returned reference as a managed LockType, and the wrapper takes
                    // over the local reference.
                    return global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Model.LockType>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Caches the getPhysicalLockId callback in BoundLock's own field.
        /// </summary>
        static Delegate GetGetPhysicalLockIdHandler()
        {
            if (cb_getPhysicalLockId == null)
                cb_getPhysicalLockId = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetPhysicalLockId));
            return cb_getPhysicalLockId;
        }

        static IntPtr n_GetPhysicalLockId(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Model.BoundLock>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return Android.Runtime.JNIEnv.NewString(__this.PhysicalLockId);
        }

        public virtual unsafe string? PhysicalLockId
        {
            [global::Android.Runtime.Register("getPhysicalLockId", "()Ljava/lang/String;", "GetGetPhysicalLockIdHandler")]
            get
            {
                const string __id = "getPhysicalLockId.()Ljava/lang/String;";

                try
                {
                    // Calls getPhysicalLockId on this object's handle with no arguments.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    return Android.Runtime.JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Builds the getTitle callback once and caches it.
        /// </summary>
        static Delegate GetGetTitleHandler()
        {
            if (cb_getTitle == null)
                cb_getTitle = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetTitle));
            return cb_getTitle;
        }

        static IntPtr n_GetTitle(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Model.BoundLock>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Turns the managed Title into a new Java string reference returned to the caller.
            return Android.Runtime.JNIEnv.NewString(__this.Title);
        }

        public virtual unsafe string? Title
        {
            [global::Android.Runtime.Register("getTitle", "()Ljava/lang/String;", "GetGetTitleHandler")]
            get
            {
                const string __id = "getTitle.()Ljava/lang/String;";

                try
                {
                    // Resolves getTitle through _members and calls it on this object.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    // Converts and frees the returned reference, yielding null for a Java null.
                    return Android.Runtime.JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
        }
    }
}
