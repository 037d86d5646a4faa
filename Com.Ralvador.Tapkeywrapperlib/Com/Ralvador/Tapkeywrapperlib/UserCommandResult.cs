/*
 * Lets .NET code read four values from a Java UserCommandResult: a result code, response data of
 * any Java type, a user ID and a user name. Each property calls its Java getter virtually through
 * the shared _members table and converts the reply. The int passes through unchanged, the response
 * data is wrapped as a Java.Lang.Object, and the two strings are copied into .NET strings. Each
 * getter also has a cached delegate and a static n_ method that route Java calls to overrides in
 * .NET subclasses, converting values in the opposite direction. No public constructor is declared,
 * so instances come only from existing Java references.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Ralvador.Tapkeywrapperlib
{
    [global::Android.Runtime.Register("com/ralvador/tapkeywrapperlib/UserCommandResult", DoNotGenerateAcw=true)]
    public class UserCommandResult : global::Java.Lang.Object
    {
        /// <summary>
        /// Resolves the Java class by its JNI name. The class handle, the threshold properties and
        /// all four getters go through it.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/ralvador/tapkeywrapperlib/UserCommandResult", typeof (UserCommandResult));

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

        /// <summary>
        /// Wraps a Java reference handed over by the runtime, owning it or not as transfer says.
        /// </summary>
        protected UserCommandResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

        static Delegate cb_getUserCommandResultCode;

        /// <summary>
        /// Creates the delegate for getUserCommandResultCode on the first call and caches it for
        /// later registrations.
        /// </summary>
        static Delegate GetGetUserCommandResultCodeHandler ()
        {
            if (cb_getUserCommandResultCode == null)
                cb_getUserCommandResultCode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetUserCommandResultCode);
            return cb_getUserCommandResultCode;
        }

        /// <summary>
        /// Called from Java. It finds the managed peer without owning native__this and returns its
        /// code as a JNI int.
        /// </summary>
        static int n_GetUserCommandResultCode (IntPtr jnienv, IntPtr native__this)
        {
            return global::Java.Lang.Object.GetObject<global::Com.Ralvador.Tapkeywrapperlib.UserCommandResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).UserCommandResultCode;
        }

        /// <summary>
        /// Passes through whatever int the Java getter returns. This wrapper does not interpret or
        /// check the value.
        /// </summary>
        public virtual unsafe int UserCommandResultCode {
            [global::Android.Runtime.Register ("getUserCommandResultCode", "()I", "GetGetUserCommandResultCodeHandler")]
            get {
                const string __id = "getUserCommandResultCode.()I";
                return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
            }
        }

        static Delegate cb_getResponseData;

        static Delegate GetGetResponseDataHandler ()
        {
            if (cb_getResponseData == null)
                cb_getResponseData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetResponseData);
            return cb_getResponseData;
        }

        /// <summary>
        /// Returns the managed ResponseData to Java as a new local reference that Java owns. A null
        /// value becomes a zero handle.
        /// </summary>
        static IntPtr n_GetResponseData (IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Ralvador.Tapkeywrapperlib.UserCommandResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ResponseData);
        }

        /// <summary>
        /// Typed only as Java.Lang.Object, so callers must cast or convert it to the concrete Java
        /// type behind it. The returned wrapper owns the local reference.
        /// </summary>
        public virtual unsafe global::Java.Lang.Object ResponseData {
            [global::Android.Runtime.Register ("getResponseData", "()Ljava/lang/Object;", "GetGetResponseDataHandler")]
            get {
                const string __id = "getResponseData.()Ljava/lang/Object;";
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate cb_getUserId;

        static Delegate GetGetUserIdHandler ()
        {
            if (cb_getUserId == null)
                cb_getUserId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetUserId);
            return cb_getUserId;
        }

        /// <summary>
        /// Copies the managed UserId into a new Java string for the calling Java code.
        /// </summary>
        static IntPtr n_GetUserId (IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Com.Ralvador.Tapkeywrapperlib.UserCommandResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).UserId);
        }

        public virtual unsafe string UserId {
            [global::Android.Runtime.Register ("getUserId", "()Ljava/lang/String;", "GetGetUserIdHandler")]
            get {
                const string __id = "getUserId.()Ljava/lang/String;";
                // Copies the Java string into a .NET string and frees the local reference in the
                // same call. A null Java string gives null.
                return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate cb_getUserName;

        static Delegate GetGetUserNameHandler ()
        {
            if (cb_getUserName == null)
                cb_getUserName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetUserName);
            return cb_getUserName;
        }

        /// <summary>
        /// Does the same conversion as for UserId, reading UserName from the managed peer.
        /// </summary>
        static IntPtr n_GetUserName (IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Com.Ralvador.Tapkeywrapperlib.UserCommandResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).UserName);
        }

        public virtual unsafe string UserName {
            [global::Android.Runtime.Register ("getUserName", "()Ljava/lang/String;", "GetGetUserNameHandler")]
            get {
                const string __id = "getUserName.()Ljava/lang/String;";
                // Reads the name from Java on every access. Nothing is cached on the .NET side, so
                // each read costs a JNI call and a string copy.
                return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
    }
}
