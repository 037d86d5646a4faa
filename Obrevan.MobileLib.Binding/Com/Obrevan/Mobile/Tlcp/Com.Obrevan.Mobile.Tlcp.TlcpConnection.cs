/*
 * Wraps a Java connection object so managed code can read its maximum size, session and transport
 * channel, and can pass it a hello message as bytes. Each Java method has two paths. The first is
 * a managed property or method that calls into Java through the shared _members table. The second
 * is a static n_ callback with a handler getter, which Java uses to reach a managed override when
 * a managed subclass replaces the member. A callback finds the managed peer for the incoming Java
 * reference, calls the managed member and turns the result back into a JNI value, while byte
 * arrays are copied both ways around each call.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Obrevan.Mobile.Tlcp
{
    [Register("com/obrevan/mobile/tlcp/TlcpConnection", DoNotGenerateAcw = true)]
    public class TlcpConnection : Java.Lang.Object
    {
        /// <summary>
        /// Binds this wrapper to the Java class name. Every Invoke call below finds its Java method
        /// by a "name.signature" key in this table: "getMaxSize.()I" means getMaxSize, taking
        /// nothing and returning a JNI int.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/obrevan/mobile/tlcp/TlcpConnection", typeof(TlcpConnection));

        /// <summary>
        /// Each callback delegate is built on first request by its handler getter and reused after
        /// that. Holding it in a static field keeps it reachable for as long as Java may call
        /// through it.
        /// </summary>
        static Delegate cb_getMaxSize;
        static Delegate cb_getSession;
        static Delegate cb_getTransportChannel;
        static Delegate cb_processHelloMessage_arrayB;

        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used when wrapping a Java object that already exists; transfer tells the base class
        /// whether it now owns the JNI reference.
        /// </summary>
        protected TlcpConnection(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// The Register attribute on MaxSize names this getter, and the runtime asks it for the
        /// native callback when a managed subclass overrides MaxSize.
        /// </summary>
        static Delegate GetGetMaxSizeHandler()
        {
            if (cb_getMaxSize == null)
                cb_getMaxSize = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetMaxSize));
            return cb_getMaxSize;
        }

        static int n_GetMaxSize(IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer because the reference belongs to the Java frame that made the call, so
            // the managed wrapper must not release it.
            var connection = GetObject<TlcpConnection>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return connection.MaxSize;
        }

        public virtual unsafe int MaxSize
        {
            [Register("getMaxSize", "()I", "GetGetMaxSizeHandler")]
            get
            {
                // Dispatched virtually through JNI, so an override of getMaxSize in a Java
                // subclass is the one that runs.
                return _members.InstanceMethods.InvokeVirtualInt32Method("getMaxSize.()I", this, null);
            }
        }

        static Delegate GetGetSessionHandler()
        {
            if (cb_getSession == null)
                cb_getSession = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetSession));
            return cb_getSession;
        }

        static IntPtr n_GetSession(IntPtr jnienv, IntPtr native__this)
        {
            var connection = GetObject<TlcpConnection>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // ToLocalJniHandle gives Java a new local reference to the Java object behind the
            // managed result.
            return JNIEnv.ToLocalJniHandle(connection.Session);
        }

        public virtual unsafe Net.Selvofen.MC.Tlcp.Manager.Session Session
        {
            [Register("getSession", "()Lnet/selvofen/mc/tlcp/manager/Session;", "GetGetSessionHandler")]
            get
            {
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getSession.()Lnet/selvofen/mc/tlcp/manager/Session;", this, null);
                // TransferLocalRef hands the local reference returned by the call to the wrapper,
                // which then becomes responsible for releasing it.
                return GetObject<Net.Selvofen.MC.Tlcp.Manager.Session>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate GetGetTransportChannelHandler()
        {
            if (cb_getTransportChannel == null)
                cb_getTransportChannel = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetTransportChannel));
            return cb_getTransportChannel;
        }

        static IntPtr n_GetTransportChannel(IntPtr jnienv, IntPtr native__this)
        {
            var connection = GetObject<TlcpConnection>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(connection.TransportChannel);
        }

        public virtual unsafe Net.Selvofen.MC.Tlcp.Model.TransportChannel TransportChannel
        {
            [Register("getTransportChannel", "()Lnet/selvofen/mc/tlcp/model/TransportChannel;", "GetGetTransportChannelHandler")]
            get
            {
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getTransportChannel.()Lnet/selvofen/mc/tlcp/model/TransportChannel;", this, null);
                return GetObject<Net.Selvofen.MC.Tlcp.Model.TransportChannel>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate GetProcessHelloMessage_arrayBHandler()
        {
            if (cb_processHelloMessage_arrayB == null)
                cb_processHelloMessage_arrayB = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_ProcessHelloMessage_arrayB));
            return cb_processHelloMessage_arrayB;
        }

        static void n_ProcessHelloMessage_arrayB(IntPtr jnienv, IntPtr native__this, IntPtr native_helloMessage)
        {
            var connection = GetObject<TlcpConnection>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The Java array is copied into a new managed array for the override; the copy back
            // afterwards makes any bytes the override changed visible to the Java caller.
            var helloMessage = (byte[])JNIEnv.GetArray(native_helloMessage, JniHandleOwnership.DoNotTransfer, typeof(byte));
            connection.ProcessHelloMessage(helloMessage);
            if (helloMessage != null)
                JNIEnv.CopyArray(helloMessage, native_helloMessage);
        }

        [Register("processHelloMessage", "([B)V", "GetProcessHelloMessage_arrayBHandler")]
        public virtual unsafe void ProcessHelloMessage(byte[] helloMessage)
        {
            // Marshals by copy: the Java method works on a new Java array, not on helloMessage
            // itself.
            IntPtr nativeHelloMessage = JNIEnv.NewArray(helloMessage);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(nativeHelloMessage);
                _members.InstanceMethods.InvokeVirtualVoidMethod("processHelloMessage.([B)V", this, args);
            }
            finally
            {
                if (helloMessage != null)
                {
                    // This runs in finally, so bytes the Java side wrote reach the caller's array
                    // even when the call throws; the local reference is freed afterwards.
                    JNIEnv.CopyArray(nativeHelloMessage, helloMessage);
                    JNIEnv.DeleteLocalRef(nativeHelloMessage);
                }
                // Keeps the managed array reachable until both the Java call and the copy back
                // have finished.
                GC.KeepAlive(helloMessage);
            }
        }
    }
}
