/*
 * Wraps the Java SyncLockCommandResult class, which carries one ValidityError, so managed code can
 * create one or read that error back through ErrorCode. The constructor and the getter go through
 * the static _members cache, and n_GetErrorCode with its cached delegate lets Java call a managed
 * override of ErrorCode.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Obrevan.Mobile.Model
{
    /// <summary>
    /// Holds the error code of a performed lock command.
    /// </summary>
    [global::Android.Runtime.Register("com/obrevan/mobile/model/SyncLockCommandResult", DoNotGenerateAcw = true)]
    public class SyncLockCommandResult : global::Java.Lang.Object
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
        /// Wraps an existing Java instance handed over by the runtime; no new Java object is
        /// created.
        /// </summary>
        protected SyncLockCommandResult(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Method IDs for this Java class are cached here, keyed by the __id string of the getter.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/obrevan/mobile/model/SyncLockCommandResult", typeof(SyncLockCommandResult));

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.obrevan.mobile.model']/class[@name='SyncLockCommandResult']/constructor[@name='SyncLockCommandResult' and count(parameter)=1 and parameter[1][@type='net.selvofen.mc.model.ValidityError']]"
        [Register (".ctor", "(Lnet/selvofen/mc/model/ValidityError;)V", "")]
        public unsafe SyncLockCommandResult (global::Net.Selvofen.MC.Model.ValidityError errorCode)
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Skips creation when Java already built the object and is only activating this
            // managed peer.
            if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
                return;

            try {
                 JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null errorCode is passed as IntPtr.Zero, so the Java constructor receives
                // null.
                __args [0] = new JniArgumentValue ((errorCode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) errorCode).Handle);
                // Create the Java object, bind this wrapper to its local reference, then finish
                // construction; both calls must use the same signature string so they resolve the
                // same constructor.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Lnet/selvofen/mc/model/ValidityError;)V", ((object) this).GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Lnet/selvofen/mc/model/ValidityError;)V", this, __args);
            } finally {
                // Keeps errorCode alive until the constructor call returns so its handle stays
                // valid for Java.
                global::System.GC.KeepAlive (errorCode);
            }
        }

        static Delegate? cb_getErrorCode;
#pragma warning disable 0169
        /// <summary>
        /// Builds the callback delegate once and then returns the cached one on later requests.
        /// </summary>
        static Delegate GetGetErrorCodeHandler ()
        {
            if (cb_getErrorCode is null)
                cb_getErrorCode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L)n_GetErrorCode);
            return cb_getErrorCode;
        }

        /// <summary>
        /// Runs when Java calls getErrorCode on an instance whose managed type overrides ErrorCode;
        /// the result goes back as a new local reference that Java then owns.
        /// </summary>
        static IntPtr n_GetErrorCode (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Model.SyncLockCommandResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle (__this.ErrorCode);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.obrevan.mobile.model']/class[@name='SyncLockCommandResult']/method[@name='getErrorCode' and count(parameter)=0]"
        public virtual unsafe global::Net.Selvofen.MC.Model.ValidityError ErrorCode {
            [Register ("getErrorCode", "()Lnet/selvofen/mc/model/ValidityError;", "GetGetErrorCodeHandler")]
            get {
                const string __id = "getErrorCode.()Lnet/selvofen/mc/model/ValidityError;";
                // A managed subclass gets a non-virtual call here, so calling base.ErrorCode from
                // an override reaches the Java getter.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // GetObject takes over and frees the returned local reference and yields null if
                // Java returned null.
                return global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.ValidityError> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
    }
}
