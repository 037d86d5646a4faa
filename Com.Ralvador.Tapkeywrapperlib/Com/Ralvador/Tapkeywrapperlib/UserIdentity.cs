/*
 * Wraps a Java UserIdentity that pairs an identity provider ID with a token, both strings. Of the
 * wrappers shown, it is the only one with a public constructor that creates the Java object. That
 * constructor turns the two .NET strings into Java strings, runs the Java constructor with them,
 * and binds the new object to this wrapper. The getters read both values back from Java on each
 * access and copy them into .NET strings. Cached delegates and static n_ methods let Java calls to
 * these getters reach overrides in .NET subclasses.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Ralvador.Tapkeywrapperlib
{
    [global::Android.Runtime.Register("com/ralvador/tapkeywrapperlib/UserIdentity", DoNotGenerateAcw=true)]
    public class UserIdentity : global::Java.Lang.Object
    {
        /// <summary>
        /// Resolves the Java class by name. Object creation through StartCreateInstance and both
        /// getters use it.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/ralvador/tapkeywrapperlib/UserIdentity", typeof (UserIdentity));

        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        protected UserIdentity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

        /// <summary>
        /// Passing IntPtr.Zero to the base leaves the handle empty, so the body below is what
        /// creates and binds the Java object.
        /// </summary>
        [global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
        public unsafe UserIdentity (string identityProviderId, string token) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // If a handle is already set, the Java object already exists and this constructor
            // creates nothing more.
            if (Handle != IntPtr.Zero)
                return;

            // Creates local Java strings for the two arguments. The finally block deletes both
            // whether construction succeeds or throws.
            IntPtr native_identityProviderId = JNIEnv.NewString (identityProviderId);
            IntPtr native_token = JNIEnv.NewString (token);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_identityProviderId);
                __args [1] = new JniArgumentValue (native_token);
                // StartCreateInstance chooses how to create the object from the signature and
                // GetType(). SetHandle then binds the new local reference to this wrapper before
                // FinishCreateInstance completes construction, so the handle is already in place
                // while that step runs.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;)V", GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;)V", this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_identityProviderId);
                JNIEnv.DeleteLocalRef (native_token);
            }
        }

        static Delegate cb_getIdentityProviderId;

        static Delegate GetGetIdentityProviderIdHandler ()
        {
            if (cb_getIdentityProviderId == null)
                cb_getIdentityProviderId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetIdentityProviderId);
            return cb_getIdentityProviderId;
        }

        /// <summary>
        /// Java-to-.NET callback. It reads IdentityProviderId from the managed peer and returns it
        /// as a new Java string.
        /// </summary>
        static IntPtr n_GetIdentityProviderId (IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Com.Ralvador.Tapkeywrapperlib.UserIdentity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).IdentityProviderId);
        }

        public virtual unsafe string IdentityProviderId {
            [global::Android.Runtime.Register ("getIdentityProviderId", "()Ljava/lang/String;", "GetGetIdentityProviderIdHandler")]
            get {
                const string __id = "getIdentityProviderId.()Ljava/lang/String;";
                // Fetched through getIdentityProviderId on each access. The local reference is
                // freed as the string is copied, and a null Java value gives null.
                return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate cb_getToken;

        static Delegate GetGetTokenHandler ()
        {
            if (cb_getToken == null)
                cb_getToken = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetToken);
            return cb_getToken;
        }

        static IntPtr n_GetToken (IntPtr jnienv, IntPtr native__this)
        {
            // Returns the managed token to Java as a new Java string, the same way as for
            // IdentityProviderId.
            return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Com.Ralvador.Tapkeywrapperlib.UserIdentity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Token);
        }

        public virtual unsafe string Token {
            [global::Android.Runtime.Register ("getToken", "()Ljava/lang/String;", "GetGetTokenHandler")]
            get {
                const string __id = "getToken.()Ljava/lang/String;";
                // Not stored in the wrapper. Every read asks Java again and copies the result into
                // a fresh .NET string.
                return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
    }
}
