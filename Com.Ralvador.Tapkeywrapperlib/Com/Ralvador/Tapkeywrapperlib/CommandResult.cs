/*
 * Wraps the Java class CommandResult, which carries an integer result code, an untyped response
 * object and an array of UserCommandResult entries. Managed callers read these through properties
 * and a method that invoke the Java getters by name and JNI signature. In the other direction,
 * each getter has a lazily built delegate and an n_ entry point, so a managed subclass that
 * overrides a member can answer calls made from Java. The constructor converts its arguments to
 * JNI values, creates the Java object and then releases the temporary array reference.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Ralvador.Tapkeywrapperlib
{
    [global::Android.Runtime.Register("com/ralvador/tapkeywrapperlib/CommandResult", DoNotGenerateAcw=true)]
    public class CommandResult : global::Java.Lang.Object
    {
        /// <summary>
        /// Caches the delegate for the Java-to-managed getCommandResultCode callback; it is built
        /// on first request and reused after that.
        /// </summary>
        static Delegate cb_getCommandResultCode;

        static readonly JniPeerMembers _members = new XAPeerMembers ("com/ralvador/tapkeywrapperlib/CommandResult", typeof (CommandResult));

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

        protected CommandResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

        /// <summary>
        /// The Register attribute on CommandResultCode names this method; the runtime calls it to
        /// get the callback when a managed subclass overrides that property.
        /// </summary>
        static Delegate GetGetCommandResultCodeHandler ()
        {
            if (cb_getCommandResultCode == null)
                cb_getCommandResultCode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetCommandResultCode);
            return cb_getCommandResultCode;
        }

        /// <summary>
        /// Finds the managed wrapper for the Java object without taking over its reference, then
        /// reads the virtual property so that an override's value goes back to Java.
        /// </summary>
        static int n_GetCommandResultCode (IntPtr jnienv, IntPtr native__this)
        {
            return global::Java.Lang.Object.GetObject<global::Com.Ralvador.Tapkeywrapperlib.CommandResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).CommandResultCode;
        }

        public virtual unsafe int CommandResultCode {
            [global::Android.Runtime.Register ("getCommandResultCode", "()I", "GetGetCommandResultCodeHandler")]
            get {
                // The id joins the Java method name and its JNI descriptor; "()I" means no
                // arguments and an int result.
                return _members.InstanceMethods.InvokeVirtualInt32Method ("getCommandResultCode.()I", this, null);
            }
        }

        static Delegate cb_getResponseData;

        static Delegate GetGetResponseDataHandler ()
        {
            if (cb_getResponseData == null)
                cb_getResponseData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetResponseData);
            return cb_getResponseData;
        }

        static IntPtr n_GetResponseData (IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Ralvador.Tapkeywrapperlib.CommandResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ResponseData);
        }

        public virtual unsafe global::Java.Lang.Object ResponseData {
            [global::Android.Runtime.Register ("getResponseData", "()Ljava/lang/Object;", "GetGetResponseDataHandler")]
            get {
                const string __id = "getResponseData.()Ljava/lang/Object;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // TransferLocalRef lets the returned wrapper take over the local reference from
                // the call and release it.
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate cb_getUserCommandResults;

        static Delegate GetGetUserCommandResultsHandler ()
        {
            if (cb_getUserCommandResults == null)
                cb_getUserCommandResults = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetUserCommandResults);
            return cb_getUserCommandResults;
        }

        static IntPtr n_GetUserCommandResults (IntPtr jnienv, IntPtr native__this)
        {
            // Converts the managed array returned by the override into a new Java array handle for
            // the Java caller.
            return JNIEnv.NewArray (global::Java.Lang.Object.GetObject<global::Com.Ralvador.Tapkeywrapperlib.CommandResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetUserCommandResults ());
        }

        [global::Android.Runtime.Register ("getUserCommandResults", "()[Lcom/ralvador/tapkeywrapperlib/UserCommandResult;", "GetGetUserCommandResultsHandler")]
        public virtual unsafe global::Com.Ralvador.Tapkeywrapperlib.UserCommandResult[] GetUserCommandResults ()
        {
            const string __id = "getUserCommandResults.()[Lcom/ralvador/tapkeywrapperlib/UserCommandResult;";
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
            // Builds a managed array of UserCommandResult wrappers from the Java array and
            // releases the array's local reference.
            return (global::Com.Ralvador.Tapkeywrapperlib.UserCommandResult[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Ralvador.Tapkeywrapperlib.UserCommandResult));
        }

        [global::Android.Runtime.Register (".ctor", "(ILjava/lang/Object;[Lcom/ralvador/tapkeywrapperlib/UserCommandResult;)V", "")]
        public unsafe CommandResult (int code, global::Java.Lang.Object responseData, global::Com.Ralvador.Tapkeywrapperlib.UserCommandResult[] userCommandResults) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            // Copies the managed array into a new Java array before the call, because JNI can only
            // pass Java references.
            IntPtr native_userCommandResults = JNIEnv.NewArray (userCommandResults);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue (code);
                // A null response object is passed as a zero handle, which Java sees as null.
                __args [1] = new JniArgumentValue ((responseData == null) ? IntPtr.Zero : ((global::Java.Lang.Object) responseData).Handle);
                __args [2] = new JniArgumentValue (native_userCommandResults);
                // The descriptor
                // "(ILjava/lang/Object;[Lcom/ralvador/tapkeywrapperlib/UserCommandResult;)V" reads
                // as int, Object and UserCommandResult array, returning void, which matches the
                // three argument slots above.
                var __r = _members.InstanceMethods.StartCreateInstance ("(ILjava/lang/Object;[Lcom/ralvador/tapkeywrapperlib/UserCommandResult;)V", GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(ILjava/lang/Object;[Lcom/ralvador/tapkeywrapperlib/UserCommandResult;)V", this, __args);
            } finally {
                // Runs even if construction throws; when an array was passed, its elements are
                // copied back from the Java array and the temporary local reference is freed.
                if (userCommandResults != null) {
                    JNIEnv.CopyArray (native_userCommandResults, userCommandResults);
                    JNIEnv.DeleteLocalRef (native_userCommandResults);
                }
                // Keeps both arguments reachable until the JNI calls finish, so their Java handles
                // stay valid.
                GC.KeepAlive (responseData);
                GC.KeepAlive (userCommandResults);
            }
        }
    }
}
