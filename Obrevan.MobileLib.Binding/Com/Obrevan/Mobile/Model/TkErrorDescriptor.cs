/*
 * Wraps the Java TkErrorDescriptor class, which holds an error code string, an error message
 * string and an arbitrary Java object of details. Managed strings are turned into Java strings on
 * the way in and back into managed strings on the way out, while the details object passes as a
 * plain Java handle. The constructor and the three getters share the static _members cache, and
 * each n_ callback with its cached delegate serves Java calls to a managed override of the
 * matching getter.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Obrevan.Mobile.Model
{
    /// <summary>
    /// Describes an error that occurred.
    /// </summary>
    [global::Android.Runtime.Register("com/obrevan/mobile/model/TkErrorDescriptor", DoNotGenerateAcw = true)]
    public class TkErrorDescriptor : global::Java.Lang.Object
    {

        internal static new IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// Wraps a Java instance that already exists; transfer decides who owns the given
        /// reference.
        /// </summary>
        protected TkErrorDescriptor(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Caches method IDs for this Java class under the __id strings in the getters.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/obrevan/mobile/model/TkErrorDescriptor", typeof(TkErrorDescriptor));

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.obrevan.mobile.model']/class[@name='TkErrorDescriptor']/constructor[@name='TkErrorDescriptor' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Object']]"
        [Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Object;)V", "")]
        public unsafe TkErrorDescriptor (string? errorCode, string? errorMessage, global::Java.Lang.Object? errorDetails)
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero handle means the Java object exists already and only the managed peer is
            // being activated, so no new instance is made.
            if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
                return;

            // Each string becomes a Java string local reference, IntPtr.Zero for null, created
            // before the call and freed after it.
            var native_errorCode = JNIEnv.NewString (errorCode);
            var native_errorMessage = JNIEnv.NewString (errorMessage);
            try {
                 JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue (native_errorCode);
                __args [1] = new JniArgumentValue (native_errorMessage);
                // errorDetails may be any Java object; null goes to Java as null.
                __args [2] = new JniArgumentValue ((errorDetails == null) ? IntPtr.Zero : ((global::Java.Lang.Object) errorDetails).Handle);
                // Creation, SetHandle and FinishCreateInstance must run in this order with the
                // same signature, since the handle has to be bound before construction is
                // completed.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Object;)V", ((object) this).GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Object;)V", this, __args);
            } finally {
                // The temporary Java strings are local references that nothing else frees;
                // deleting them in finally keeps them from piling up in the thread's limited local
                // reference table even when the constructor throws.
                JNIEnv.DeleteLocalRef (native_errorCode);
                JNIEnv.DeleteLocalRef (native_errorMessage);
                // Strings need no KeepAlive because their Java copies already exist; only the
                // details wrapper must stay reachable until Java returns.
                global::System.GC.KeepAlive (errorDetails);
            }
        }

        static Delegate? cb_getErrorCode;
#pragma warning disable 0169
        static Delegate GetGetErrorCodeHandler ()
        {
            if (cb_getErrorCode is null)
                cb_getErrorCode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L)n_GetErrorCode);
            return cb_getErrorCode;
        }

        /// <summary>
        /// String getters answer Java with JNIEnv.NewString, which copies the managed string into a
        /// new Java string, rather than ToLocalJniHandle as used for object values.
        /// </summary>
        static IntPtr n_GetErrorCode (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Model.TkErrorDescriptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.NewString (__this.ErrorCode);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.obrevan.mobile.model']/class[@name='TkErrorDescriptor']/method[@name='getErrorCode' and count(parameter)=0]"
        public virtual unsafe string? ErrorCode {
            [Register ("getErrorCode", "()Ljava/lang/String;", "GetGetErrorCodeHandler")]
            get {
                const string __id = "getErrorCode.()Ljava/lang/String;";
                // Non-virtual for a managed subclass, so an override that calls base reaches the
                // Java getter rather than looping back through n_GetErrorCode.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // GetString copies the Java string into a managed string and releases the local
                // reference; a Java null gives null.
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate? cb_getErrorDetails;
#pragma warning disable 0169
        static Delegate GetGetErrorDetailsHandler ()
        {
            if (cb_getErrorDetails is null)
                cb_getErrorDetails = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L)n_GetErrorDetails);
            return cb_getErrorDetails;
        }

        static IntPtr n_GetErrorDetails (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Model.TkErrorDescriptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // ToLocalJniHandle returns a new local reference to the details object, or IntPtr.Zero
            // when it is null.
            return JNIEnv.ToLocalJniHandle (__this.ErrorDetails);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.obrevan.mobile.model']/class[@name='TkErrorDescriptor']/method[@name='getErrorDetails' and count(parameter)=0]"
        public virtual unsafe global::Java.Lang.Object? ErrorDetails {
            [Register ("getErrorDetails", "()Ljava/lang/Object;", "GetGetErrorDetailsHandler")]
            get {
                const string __id = "getErrorDetails.()Ljava/lang/Object;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // Typed as Java.Lang.Object to match the java.lang.Object return of
                // getErrorDetails; GetObject frees the local reference.
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate? cb_getErrorMessage;
#pragma warning disable 0169
        static Delegate GetGetErrorMessageHandler ()
        {
            if (cb_getErrorMessage is null)
                cb_getErrorMessage = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L)n_GetErrorMessage);
            return cb_getErrorMessage;
        }

        static IntPtr n_GetErrorMessage (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Model.TkErrorDescriptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Like n_GetErrorCode, the message is copied out as a new Java string that Java owns
            // after return.
            return JNIEnv.NewString (__this.ErrorMessage);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.obrevan.mobile.model']/class[@name='TkErrorDescriptor']/method[@name='getErrorMessage' and count(parameter)=0]"
        public virtual unsafe string? ErrorMessage {
            [Register ("getErrorMessage", "()Ljava/lang/String;", "GetGetErrorMessageHandler")]
            get {
                const string __id = "getErrorMessage.()Ljava/lang/String;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // Same conversion as ErrorCode, here for getErrorMessage.
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
    }
}
