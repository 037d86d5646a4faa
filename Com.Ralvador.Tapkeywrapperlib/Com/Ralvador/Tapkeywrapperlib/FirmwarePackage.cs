/*
 * Lets .NET code read a Java FirmwarePackage object through JNI, using one read-only property,
 * Content, which calls the Java getContent method and wraps the reply as a FirmwareContent. The
 * static _members table finds the Java class once. The class handle, the threshold properties and
 * the virtual getter call all use that table. Instances wrap existing Java references only,
 * because no public constructor is declared. When Java calls getContent on a .NET subclass, the
 * call goes through the cached delegate into n_GetContent, which passes the managed Content back
 * to Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Ralvador.Tapkeywrapperlib
{
    [global::Android.Runtime.Register("com/ralvador/tapkeywrapperlib/FirmwarePackage", DoNotGenerateAcw=true)]
    public class FirmwarePackage : global::Java.Lang.Object
    {
        /// <summary>
        /// Binds this type to the Java class by its JNI name. Its JniPeerType and InstanceMethods
        /// resolve the class and method IDs that every member below uses.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/ralvador/tapkeywrapperlib/FirmwarePackage", typeof (FirmwarePackage));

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
        /// Wraps an existing Java reference. The transfer argument decides whether this wrapper
        /// takes over that reference or leaves it with the caller.
        /// </summary>
        protected FirmwarePackage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

        static Delegate cb_getContent;

        /// <summary>
        /// Creates the marshalling delegate the first time it is asked for and keeps it in
        /// cb_getContent, so later registrations reuse that same instance.
        /// </summary>
        static Delegate GetGetContentHandler ()
        {
            if (cb_getContent == null)
                cb_getContent = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetContent);
            return cb_getContent;
        }

        /// <summary>
        /// Runs when Java calls getContent on a .NET subclass. It finds the managed peer without
        /// taking ownership of native__this and returns Content as a local JNI handle for Java to
        /// own.
        /// </summary>
        static IntPtr n_GetContent (IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Ralvador.Tapkeywrapperlib.FirmwarePackage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Content);
        }

        public virtual unsafe global::Com.Ralvador.Tapkeywrapperlib.FirmwareContent Content {
            [global::Android.Runtime.Register ("getContent", "()Lcom/ralvador/tapkeywrapperlib/FirmwareContent;", "GetGetContentHandler")]
            get {
                const string __id = "getContent.()Lcom/ralvador/tapkeywrapperlib/FirmwareContent;";
                // Invokes getContent virtually, so a Java override runs. TransferLocalRef makes
                // the returned wrapper own the local reference. A null Java result comes back as
                // null.
                return global::Java.Lang.Object.GetObject<global::Com.Ralvador.Tapkeywrapperlib.FirmwareContent> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
    }
}
