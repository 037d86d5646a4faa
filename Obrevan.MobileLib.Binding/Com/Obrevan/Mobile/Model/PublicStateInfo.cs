/*
 * Wraps the Java PublicStateInfo class so managed code can create one from a PublicState and a
 * ServerClockTime, or read those two values back. The public constructor makes a new Java instance
 * and binds this wrapper to it, while the protected constructor wraps an instance that already
 * exists. Both getters call into Java through the static _members cache of method IDs, and the
 * static n_ methods with their lazily cached delegates let Java reach a getter that a managed
 * subclass overrides.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Obrevan.Mobile.Model
{
    /// <summary>
    /// Contains a public state and the time when it was queried.
    /// </summary>
    [global::Android.Runtime.Register("com/obrevan/mobile/model/PublicStateInfo", DoNotGenerateAcw = true)]
    public class PublicStateInfo : global::Java.Lang.Object
    {

        internal static new IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

        /// <summary>
        /// ThresholdClass and ThresholdType name the Java class and managed type this binding
        /// stands for; the runtime compares them with an instance's actual type to choose between
        /// virtual and non-virtual Java calls.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// Used when a Java reference already exists; transfer says whether this wrapper takes over
        /// that reference or leaves it with the caller.
        /// </summary>
        protected PublicStateInfo(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Pairs the JNI class name with this managed type and caches method IDs under the __id
        /// strings used below.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/obrevan/mobile/model/PublicStateInfo", typeof(PublicStateInfo));

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.obrevan.mobile.model']/class[@name='PublicStateInfo']/constructor[@name='PublicStateInfo' and count(parameter)=2 and parameter[1][@type='net.selvofen.mc.tlcp.model.PublicState'] and parameter[2][@type='net.selvofen.mc.model.ServerClockTime']]"
        [Register (".ctor", "(Lnet/selvofen/mc/tlcp/model/PublicState;Lnet/selvofen/mc/model/ServerClockTime;)V", "")]
        public unsafe PublicStateInfo (global::Net.Selvofen.MC.Tlcp.Model.PublicState? publicState, global::Net.Selvofen.MC.Model.ServerClockTime? queriedAt)
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero handle here means the Java object already exists and only its managed peer
            // is being activated, so building a second Java instance must be skipped.
            if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
                return;

            try {
                 // The argument block lives on the stack only for this call; a null managed
                 // argument is passed as IntPtr.Zero, which Java sees as null.
                 JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue ((publicState == null) ? IntPtr.Zero : ((global::Java.Lang.Object) publicState).Handle);
                __args [1] = new JniArgumentValue ((queriedAt == null) ? IntPtr.Zero : ((global::Java.Lang.Object) queriedAt).Handle);
                // StartCreateInstance creates the Java object from this signature, SetHandle binds
                // the wrapper and takes over the returned local reference, and
                // FinishCreateInstance completes construction with the same signature and
                // arguments, so the three steps must stay in this order.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Lnet/selvofen/mc/tlcp/model/PublicState;Lnet/selvofen/mc/model/ServerClockTime;)V", ((object) this).GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Lnet/selvofen/mc/tlcp/model/PublicState;Lnet/selvofen/mc/model/ServerClockTime;)V", this, __args);
            } finally {
                // Keeps the argument wrappers reachable until Java has returned, so finalization
                // cannot release the handles copied into the argument block mid-call.
                global::System.GC.KeepAlive (publicState);
                global::System.GC.KeepAlive (queriedAt);
            }
        }

        static Delegate? cb_getPublicState;
#pragma warning disable 0169
        static Delegate GetGetPublicStateHandler ()
        {
            if (cb_getPublicState is null)
                cb_getPublicState = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L)n_GetPublicState);
            return cb_getPublicState;
        }

        /// <summary>
        /// Called from Java when a managed subclass overrides PublicState: it finds the existing
        /// peer without taking ownership of Java's reference, reads the property and hands back a
        /// fresh local reference, or IntPtr.Zero for null.
        /// </summary>
        static IntPtr n_GetPublicState (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Model.PublicStateInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle (__this.PublicState);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.obrevan.mobile.model']/class[@name='PublicStateInfo']/method[@name='getPublicState' and count(parameter)=0]"
        public virtual unsafe global::Net.Selvofen.MC.Tlcp.Model.PublicState? PublicState {
            [Register ("getPublicState", "()Lnet/selvofen/mc/tlcp/model/PublicState;", "GetGetPublicStateHandler")]
            get {
                const string __id = "getPublicState.()Lnet/selvofen/mc/tlcp/model/PublicState;";
                // Dispatches virtually for this exact type but non-virtually for a managed
                // subclass, so an override that calls base reaches the Java method instead of
                // recursing into itself.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // TransferLocalRef gives GetObject ownership of the returned local reference so it
                // gets released; a Java null becomes a null result.
                return global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Tlcp.Model.PublicState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate? cb_getQueriedAt;
#pragma warning disable 0169
        static Delegate GetGetQueriedAtHandler ()
        {
            if (cb_getQueriedAt is null)
                cb_getQueriedAt = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L)n_GetQueriedAt);
            return cb_getQueriedAt;
        }

        static IntPtr n_GetQueriedAt (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Model.PublicStateInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle (__this.QueriedAt);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.obrevan.mobile.model']/class[@name='PublicStateInfo']/method[@name='getQueriedAt' and count(parameter)=0]"
        public virtual unsafe global::Net.Selvofen.MC.Model.ServerClockTime? QueriedAt {
            [Register ("getQueriedAt", "()Lnet/selvofen/mc/model/ServerClockTime;", "GetGetQueriedAtHandler")]
            get {
                const string __id = "getQueriedAt.()Lnet/selvofen/mc/model/ServerClockTime;";
                // Same path as PublicState, keyed on getQueriedAt and returning the
                // ServerClockTime wrapper.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.ServerClockTime> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
    }
}
