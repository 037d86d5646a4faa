/*
 * Lets .NET code read three values from a Java FirmwareUpgradeProgress object: a completed chunk
 * count, a progress figure, and whether activation has started. Each property maps to one Java
 * getter by its JNI name and signature and is invoked virtually through the shared _members table.
 * Each returns a primitive directly, so there is no handle to free. Every getter also has a cached
 * delegate and a static n_ callback, which route Java calls to that getter on a .NET subclass into
 * the overriding property. The class wraps existing Java references only and declares no public
 * constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Ralvador.Tapkeywrapperlib
{
    [global::Android.Runtime.Register("com/ralvador/tapkeywrapperlib/FirmwareUpgradeProgress", DoNotGenerateAcw=true)]
    public class FirmwareUpgradeProgress : global::Java.Lang.Object
    {
        /// <summary>
        /// Resolves the Java class by name on first use. The class_ref property, the threshold
        /// properties and all three getters read from it.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/ralvador/tapkeywrapperlib/FirmwareUpgradeProgress", typeof (FirmwareUpgradeProgress));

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
        /// Used when the runtime wraps a Java reference. The transfer argument decides whether the
        /// wrapper takes over the handle.
        /// </summary>
        protected FirmwareUpgradeProgress (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

        static Delegate cb_getNofChunksCompleted;

        /// <summary>
        /// Builds the delegate named in the registration attribute of NofChunksCompleted once, then
        /// returns the cached instance on every later call.
        /// </summary>
        static Delegate GetGetNofChunksCompletedHandler ()
        {
            if (cb_getNofChunksCompleted == null)
                cb_getNofChunksCompleted = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetNofChunksCompleted);
            return cb_getNofChunksCompleted;
        }

        /// <summary>
        /// Java-to-.NET callback. It finds the managed peer for native__this, leaving ownership
        /// with Java, and returns its count as a JNI int.
        /// </summary>
        static int n_GetNofChunksCompleted (IntPtr jnienv, IntPtr native__this)
        {
            return global::Java.Lang.Object.GetObject<global::Com.Ralvador.Tapkeywrapperlib.FirmwareUpgradeProgress> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).NofChunksCompleted;
        }

        /// <summary>
        /// The count comes straight from getNofChunksCompleted. This wrapper does no range check,
        /// so any int, including zero or a negative value, passes through unchanged.
        /// </summary>
        public virtual unsafe int NofChunksCompleted {
            [global::Android.Runtime.Register ("getNofChunksCompleted", "()I", "GetGetNofChunksCompletedHandler")]
            get {
                const string __id = "getNofChunksCompleted.()I";
                return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
            }
        }

        static Delegate cb_getProgress;

        static Delegate GetGetProgressHandler ()
        {
            if (cb_getProgress == null)
                cb_getProgress = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_D) n_GetProgress);
            return cb_getProgress;
        }

        static double n_GetProgress (IntPtr jnienv, IntPtr native__this)
        {
            return global::Java.Lang.Object.GetObject<global::Com.Ralvador.Tapkeywrapperlib.FirmwareUpgradeProgress> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Progress;
        }

        /// <summary>
        /// Returned as a Java double. The wrapper neither scales nor clamps it, so its meaning as a
        /// fraction or a percentage is whatever the Java getter returns.
        /// </summary>
        public virtual unsafe double Progress {
            [global::Android.Runtime.Register ("getProgress", "()D", "GetGetProgressHandler")]
            get {
                const string __id = "getProgress.()D";
                return _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
            }
        }

        static Delegate cb_getHasActivationStarted;

        static Delegate GetGetHasActivationStartedHandler ()
        {
            if (cb_getHasActivationStarted == null)
                cb_getHasActivationStarted = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetHasActivationStarted);
            return cb_getHasActivationStarted;
        }

        static bool n_GetHasActivationStarted (IntPtr jnienv, IntPtr native__this)
        {
            return global::Java.Lang.Object.GetObject<global::Com.Ralvador.Tapkeywrapperlib.FirmwareUpgradeProgress> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).HasActivationStarted;
        }

        /// <summary>
        /// Read fresh from Java as a JNI boolean on each access. The wrapper does not store it.
        /// </summary>
        public virtual unsafe bool HasActivationStarted {
            [global::Android.Runtime.Register ("getHasActivationStarted", "()Z", "GetGetHasActivationStartedHandler")]
            get {
                const string __id = "getHasActivationStarted.()Z";
                return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
            }
        }
    }
}
