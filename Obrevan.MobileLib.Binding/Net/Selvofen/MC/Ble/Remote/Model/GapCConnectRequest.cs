/*
 * Lets managed code create and hold instances of the Java class GapCConnectRequest, a subclass of
 * GapCFrame. Every JNI lookup goes through the static _members cache, which the class handle,
 * JniPeerMembers and both Threshold properties read. The public constructor turns its three
 * strings into JNI strings, builds the Java object in two steps and then frees those strings. The
 * protected constructor wraps a Java object that already exists.
 */
using System;
using System.ComponentModel;
using Android.Runtime;
using Java.Interop;
using System.Diagnostics;
using System.Runtime.Versioning;

namespace Net.Selvofen.MC.Ble.Remote.Model {
    [Register ("net/selvofen/mc/ble/remote/model/GapCConnectRequest", DoNotGenerateAcw=true)]
    public partial class GapCConnectRequest : global::Net.Selvofen.MC.Ble.Remote.Model.GapCFrame {

        /// <summary>
        /// Marked new so it hides GapCFrame's class_ref; each class in the chain returns the handle
        /// of its own Java class, not its parent's.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Gets the JniPeerMembers for this type.
        /// </summary>
        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        [EditorBrowsable (EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        [EditorBrowsable (EditorBrowsableState.Advanced)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        [EditorBrowsable (EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>Constructs an instance of this type from a handle returned by the JNI.</summary>
        /// <param name="javaReference">A handle to a JNI object reference.</param>
        /// <param name="transfer">Controls how the JNI reference handle is managed.</param>
        protected GapCConnectRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        [Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
        public unsafe GapCConnectRequest (string sender, string receiver, string connectionHandle) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // The base call passes IntPtr.Zero, so Handle is normally still zero here; a non-zero
            // handle means a Java object already exists for this instance, and returning avoids
            // creating a second one.
            if (Handle != IntPtr.Zero)
                return;

            IntPtr native_sender = JNIEnv.NewString (sender);
            IntPtr native_receiver = JNIEnv.NewString (receiver);
            IntPtr native_connectionHandle = JNIEnv.NewString (connectionHandle);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue (native_sender);
                __args [1] = new JniArgumentValue (native_receiver);
                __args [2] = new JniArgumentValue (native_connectionHandle);
                // Passing GetType() lets a managed subclass get its own Java class. SetHandle
                // takes ownership of the returned local reference before FinishCreateInstance runs
                // the Java constructor with the same three arguments.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", this, __args);
            } finally {
                // Runs even if construction threw, so the three local string references are always
                // released.
                JNIEnv.DeleteLocalRef (native_sender);
                JNIEnv.DeleteLocalRef (native_receiver);
                JNIEnv.DeleteLocalRef (native_connectionHandle);
            }
        }

        static readonly JniPeerMembers _members = new XAPeerMembers ("net/selvofen/mc/ble/remote/model/GapCConnectRequest", typeof (GapCConnectRequest));
    }
}
