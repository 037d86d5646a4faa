/*
 * Wraps the Java UserGrant class: a grant with an id, two Date values validFrom and validBefore, a
 * time restriction string, an Owner, a BoundLock and PermissionDetails. The seven-argument
 * constructor converts the two strings into temporary Java strings, passes the other five values
 * as their existing Java handles and creates one Java instance bound to this wrapper. Each of the
 * seven getters reads a value back through the static _members cache, and each has an n_ callback
 * with a lazily cached delegate that lets Java reach a managed override of that getter.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Obrevan.Mobile.Model
{
    /// <summary>
    /// Describes a grant of a user or manager.
    /// </summary>
    [global::Android.Runtime.Register("com/obrevan/mobile/model/UserGrant", DoNotGenerateAcw = true)]
    public class UserGrant : global::Java.Lang.Object
    {

        /// <summary>
        /// Java class handle taken from _members; new hides the inherited class_ref so this type
        /// resolves its own Java class.
        /// </summary>
        internal static new IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        /// <summary>
        /// Hands the base Java.Lang.Object this type's method cache so base operations use the
        /// UserGrant class.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

        /// <summary>
        /// Together with ThresholdType, tells the runtime which Java class and managed type this
        /// binding stands for, so it can tell a managed subclass apart from the bound type itself.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// Wraps a Java UserGrant that already exists, for example one returned from a Java method;
        /// transfer states whether this wrapper takes over the reference.
        /// </summary>
        protected UserGrant(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Keys the cached method IDs by the __id strings used in the getters below; all of them
        /// resolve against this one Java class.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/obrevan/mobile/model/UserGrant", typeof(UserGrant));

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.obrevan.mobile.model']/class[@name='UserGrant']/constructor[@name='UserGrant' and count(parameter)=7 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.Date'] and parameter[3][@type='java.util.Date'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='com.obrevan.mobile.model.Owner'] and parameter[6][@type='com.obrevan.mobile.model.BoundLock'] and parameter[7][@type='com.obrevan.mobile.model.PermissionDetails']]"
        [Register (".ctor", "(Ljava/lang/String;Ljava/util/Date;Ljava/util/Date;Ljava/lang/String;Lcom/obrevan/mobile/model/Owner;Lcom/obrevan/mobile/model/BoundLock;Lcom/obrevan/mobile/model/PermissionDetails;)V", "")]
        public unsafe UserGrant (string? id, global::Java.Util.Date? validFrom, global::Java.Util.Date? validBefore, string? timeRestrictionIcal, global::Com.Obrevan.Mobile.Model.Owner? owner, global::Com.Obrevan.Mobile.Model.BoundLock? boundLock, global::Com.Obrevan.Mobile.Model.PermissionDetails? permissionDetails)
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // When Java has already created the object and only its managed peer is being
            // activated, the handle is set and no second instance is created.
            if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
                return;

            // The two strings are copied into Java string local references before the call; null
            // becomes IntPtr.Zero, which Java reads as null.
            var native_id = JNIEnv.NewString (id);
            var native_timeRestrictionIcal = JNIEnv.NewString (timeRestrictionIcal);
            try {
                 // Seven argument slots in constructor-parameter order; changing the order here
                 // without changing the signature would pass values to the wrong Java parameters.
                 JniArgumentValue* __args = stackalloc JniArgumentValue [7];
                __args [0] = new JniArgumentValue (native_id);
                // Each object argument passes its existing Java handle, or IntPtr.Zero for null,
                // so the Java constructor receives references to the same Java objects the
                // wrappers hold.
                __args [1] = new JniArgumentValue ((validFrom == null) ? IntPtr.Zero : ((global::Java.Lang.Object) validFrom).Handle);
                __args [2] = new JniArgumentValue ((validBefore == null) ? IntPtr.Zero : ((global::Java.Lang.Object) validBefore).Handle);
                __args [3] = new JniArgumentValue (native_timeRestrictionIcal);
                __args [4] = new JniArgumentValue ((owner == null) ? IntPtr.Zero : ((global::Java.Lang.Object) owner).Handle);
                __args [5] = new JniArgumentValue ((boundLock == null) ? IntPtr.Zero : ((global::Java.Lang.Object) boundLock).Handle);
                __args [6] = new JniArgumentValue ((permissionDetails == null) ? IntPtr.Zero : ((global::Java.Lang.Object) permissionDetails).Handle);
                // Creates the Java instance with this exact seven-parameter signature, which must
                // match the one passed to FinishCreateInstance so both resolve the same
                // constructor.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/util/Date;Ljava/util/Date;Ljava/lang/String;Lcom/obrevan/mobile/model/Owner;Lcom/obrevan/mobile/model/BoundLock;Lcom/obrevan/mobile/model/PermissionDetails;)V", ((object) this).GetType (), __args);
                // Binds this wrapper to the new object and takes over the local reference, so
                // nothing else may delete it.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                // Completes construction where the runtime needs a second step; it runs only after
                // the handle is set.
                _members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/util/Date;Ljava/util/Date;Ljava/lang/String;Lcom/obrevan/mobile/model/Owner;Lcom/obrevan/mobile/model/BoundLock;Lcom/obrevan/mobile/model/PermissionDetails;)V", this, __args);
            } finally {
                // Frees the two temporary Java strings even if construction throws, so repeated
                // calls do not fill the thread's local reference table.
                JNIEnv.DeleteLocalRef (native_id);
                JNIEnv.DeleteLocalRef (native_timeRestrictionIcal);
                // The five wrapper arguments stay reachable until Java has returned, so none of
                // them can be finalized while its handle sits in the argument block.
                global::System.GC.KeepAlive (validFrom);
                global::System.GC.KeepAlive (validBefore);
                global::System.GC.KeepAlive (owner);
                global::System.GC.KeepAlive (boundLock);
                global::System.GC.KeepAlive (permissionDetails);
            }
        }

        static Delegate? cb_getBoundLock;
#pragma warning disable 0169
        /// <summary>
        /// Builds the delegate for n_GetBoundLock on the first request and returns the same one
        /// afterwards.
        /// </summary>
        static Delegate GetGetBoundLockHandler ()
        {
            if (cb_getBoundLock is null)
                cb_getBoundLock = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L)n_GetBoundLock);
            return cb_getBoundLock;
        }

        /// <summary>
        /// Java enters here when a managed subclass overrides BoundLock; the peer lookup leaves
        /// ownership of Java's reference alone, and the result goes back as a new local reference
        /// or IntPtr.Zero.
        /// </summary>
        static IntPtr n_GetBoundLock (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Model.UserGrant> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle (__this.BoundLock);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.obrevan.mobile.model']/class[@name='UserGrant']/method[@name='getBoundLock' and count(parameter)=0]"
        public virtual unsafe global::Com.Obrevan.Mobile.Model.BoundLock? BoundLock {
            [Register ("getBoundLock", "()Lcom/obrevan/mobile/model/BoundLock;", "GetGetBoundLockHandler")]
            get {
                const string __id = "getBoundLock.()Lcom/obrevan/mobile/model/BoundLock;";
                // Virtual dispatch for this exact type, non-virtual for a managed subclass, so a
                // base call from an override reaches Java instead of returning to the override.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // GetObject owns and frees the returned local reference and gives null when Java
                // returned null.
                return global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Model.BoundLock> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate? cb_getId;
#pragma warning disable 0169
        static Delegate GetGetIdHandler ()
        {
            if (cb_getId is null)
                cb_getId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L)n_GetId);
            return cb_getId;
        }

        static IntPtr n_GetId (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Model.UserGrant> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Id is a managed string, so it goes back to Java as a freshly created Java string
            // rather than as an existing handle.
            return JNIEnv.NewString (__this.Id);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.obrevan.mobile.model']/class[@name='UserGrant']/method[@name='getId' and count(parameter)=0]"
        public virtual unsafe string? Id {
            [Register ("getId", "()Ljava/lang/String;", "GetGetIdHandler")]
            get {
                const string __id = "getId.()Ljava/lang/String;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // GetString copies the Java string into managed memory and frees the local
                // reference; a Java null yields null.
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate? cb_getOwner;
#pragma warning disable 0169
        static Delegate GetGetOwnerHandler ()
        {
            if (cb_getOwner is null)
                cb_getOwner = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L)n_GetOwner);
            return cb_getOwner;
        }

        static IntPtr n_GetOwner (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Model.UserGrant> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Returns a new local reference to the Owner's Java object, IntPtr.Zero when the
            // property is null.
            return JNIEnv.ToLocalJniHandle (__this.Owner);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.obrevan.mobile.model']/class[@name='UserGrant']/method[@name='getOwner' and count(parameter)=0]"
        public virtual unsafe global::Com.Obrevan.Mobile.Model.Owner? Owner {
            [Register ("getOwner", "()Lcom/obrevan/mobile/model/Owner;", "GetGetOwnerHandler")]
            get {
                const string __id = "getOwner.()Lcom/obrevan/mobile/model/Owner;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // Typed by the Owner binding, so GetObject returns an Owner wrapper for the handle
                // and frees the local reference.
                return global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Model.Owner> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate? cb_getPermissionDetails;
#pragma warning disable 0169
        static Delegate GetGetPermissionDetailsHandler ()
        {
            if (cb_getPermissionDetails is null)
                cb_getPermissionDetails = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L)n_GetPermissionDetails);
            return cb_getPermissionDetails;
        }

        static IntPtr n_GetPermissionDetails (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Model.UserGrant> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Same return path as Owner and BoundLock, for the PermissionDetails value.
            return JNIEnv.ToLocalJniHandle (__this.PermissionDetails);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.obrevan.mobile.model']/class[@name='UserGrant']/method[@name='getPermissionDetails' and count(parameter)=0]"
        public virtual unsafe global::Com.Obrevan.Mobile.Model.PermissionDetails? PermissionDetails {
            [Register ("getPermissionDetails", "()Lcom/obrevan/mobile/model/PermissionDetails;", "GetGetPermissionDetailsHandler")]
            get {
                const string __id = "getPermissionDetails.()Lcom/obrevan/mobile/model/PermissionDetails;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // Reads getPermissionDetails through the cached method ID; null from Java gives
                // null.
                return global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Model.PermissionDetails> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate? cb_getTimeRestrictionIcal;
#pragma warning disable 0169
        static Delegate GetGetTimeRestrictionIcalHandler ()
        {
            if (cb_getTimeRestrictionIcal is null)
                cb_getTimeRestrictionIcal = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L)n_GetTimeRestrictionIcal);
            return cb_getTimeRestrictionIcal;
        }

        static IntPtr n_GetTimeRestrictionIcal (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Model.UserGrant> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Like Id, the time restriction string is copied into a new Java string for the
            // caller.
            return JNIEnv.NewString (__this.TimeRestrictionIcal);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.obrevan.mobile.model']/class[@name='UserGrant']/method[@name='getTimeRestrictionIcal' and count(parameter)=0]"
        public virtual unsafe string? TimeRestrictionIcal {
            [Register ("getTimeRestrictionIcal", "()Ljava/lang/String;", "GetGetTimeRestrictionIcalHandler")]
            get {
                const string __id = "getTimeRestrictionIcal.()Ljava/lang/String;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // Converted with GetString, as for Id, so the result is a managed string or null.
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate? cb_getValidBefore;
#pragma warning disable 0169
        static Delegate GetGetValidBeforeHandler ()
        {
            if (cb_getValidBefore is null)
                cb_getValidBefore = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L)n_GetValidBefore);
            return cb_getValidBefore;
        }

        static IntPtr n_GetValidBefore (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Model.UserGrant> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // ValidBefore and ValidFrom both pass back their Date's Java handle as a new local
            // reference, IntPtr.Zero for null.
            return JNIEnv.ToLocalJniHandle (__this.ValidBefore);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.obrevan.mobile.model']/class[@name='UserGrant']/method[@name='getValidBefore' and count(parameter)=0]"
        public virtual unsafe global::Java.Util.Date? ValidBefore {
            [Register ("getValidBefore", "()Ljava/util/Date;", "GetGetValidBeforeHandler")]
            get {
                const string __id = "getValidBefore.()Ljava/util/Date;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // Wraps the returned java.util.Date as a Java.Util.Date and frees the local
                // reference; no conversion to a managed DateTime happens here.
                return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate? cb_getValidFrom;
#pragma warning disable 0169
        static Delegate GetGetValidFromHandler ()
        {
            if (cb_getValidFrom is null)
                cb_getValidFrom = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L)n_GetValidFrom);
            return cb_getValidFrom;
        }

        static IntPtr n_GetValidFrom (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Model.UserGrant> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Same handling as n_GetValidBefore, for ValidFrom.
            return JNIEnv.ToLocalJniHandle (__this.ValidFrom);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.obrevan.mobile.model']/class[@name='UserGrant']/method[@name='getValidFrom' and count(parameter)=0]"
        public virtual unsafe global::Java.Util.Date? ValidFrom {
            [Register ("getValidFrom", "()Ljava/util/Date;", "GetGetValidFromHandler")]
            get {
                const string __id = "getValidFrom.()Ljava/util/Date;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // Returns the Java.Util.Date wrapper for getValidFrom, or null, as ValidBefore
                // does.
                return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
    }
}
