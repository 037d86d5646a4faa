/*
 * Wraps the Java class GapCFrame, which extends GapFrame and is itself the parent of the connect
 * and disconnect request wrappers. It shares the same layout as those subclasses: a static
 * _members cache backs the class handle and type lookups, a protected constructor adopts an
 * existing Java handle, and a public constructor creates a new Java object from sender, receiver
 * and connection-handle strings. That constructor allocates the three JNI strings up front and
 * releases them once the Java constructor has returned or thrown.
 */
using System;
using System.ComponentModel;
using Android.Runtime;
using Java.Interop;
using System.Diagnostics;
using System.Runtime.Versioning;

namespace Net.Selvofen.MC.Ble.Remote.Model {
    [Register ("net/selvofen/mc/ble/remote/model/GapCFrame", DoNotGenerateAcw=true)]
    public partial class GapCFrame : global::Net.Selvofen.MC.Ble.Remote.Model.GapFrame {

        /// <summary>
        /// Hides GapFrame's class_ref with new so that this level reports the GapCFrame Java class.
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
        protected GapCFrame (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        [Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
        public unsafe GapCFrame (string sender, string receiver, string connectionHandle) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero Handle here means the Java side already exists, so the Java constructor
            // is not run a second time.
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
                // Allocation uses GetType() so a derived class is created as its own Java type;
                // the new local reference is owned through SetHandle before FinishCreateInstance
                // calls the Java constructor.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", this, __args);
            } finally {
                // Releases the three string references whatever the outcome of construction.
                JNIEnv.DeleteLocalRef (native_sender);
                JNIEnv.DeleteLocalRef (native_receiver);
                JNIEnv.DeleteLocalRef (native_connectionHandle);
            }
        }

        static readonly JniPeerMembers _members = new XAPeerMembers ("net/selvofen/mc/ble/remote/model/GapCFrame", typeof (GapCFrame));
    }
}
