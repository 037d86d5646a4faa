/*
 * Gives managed code a handle on the Java class GapCDisconnectRequest, which extends GapCFrame and
 * takes the same sender, receiver and connection-handle strings. All class and method lookups are
 * served by the static _members cache shared by every member here. Creating an instance converts
 * the strings to JNI strings, lets Java allocate and then construct the object, and releases the
 * strings in a finally block. The protected constructor instead adopts a handle Java already
 * returned.
 */
using System;
using System.ComponentModel;
using Android.Runtime;
using Java.Interop;
using System.Diagnostics;
using System.Runtime.Versioning;

namespace Net.Selvofen.MC.Ble.Remote.Model {
    [Register ("net/selvofen/mc/ble/remote/model/GapCDisconnectRequest", DoNotGenerateAcw=true)]
    public partial class GapCDisconnectRequest : global::Net.Selvofen.MC.Ble.Remote.Model.GapCFrame {

        /// <summary>
        /// new hides the parent's class_ref, so this returns the GapCDisconnectRequest Java class
        /// rather than GapCFrame's.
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
        protected GapCDisconnectRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        [Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
        public unsafe GapCDisconnectRequest (string sender, string receiver, string connectionHandle) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Handle is already non-zero only if a Java object was attached earlier in
            // construction; skipping then keeps one Java object per managed instance.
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
                // StartCreateInstance allocates using the runtime type, so subclasses map to their
                // own Java class; SetHandle must take the reference before FinishCreateInstance
                // invokes the three-string Java constructor on it.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", this, __args);
            } finally {
                // Frees the temporary string references on both success and exception paths.
                JNIEnv.DeleteLocalRef (native_sender);
                JNIEnv.DeleteLocalRef (native_receiver);
                JNIEnv.DeleteLocalRef (native_connectionHandle);
            }
        }

        static readonly JniPeerMembers _members = new XAPeerMembers ("net/selvofen/mc/ble/remote/model/GapCDisconnectRequest", typeof (GapCDisconnectRequest));
    }
}
