/*
 * Wraps the Java class FirmwareContent, a mutable holder for a firmware transfer: an integer chunk
 * size, a firmware info id string, and two byte arrays, the file descriptor and the firmware data.
 * Each value has a getter and a setter that call the Java method by name and JNI signature.
 * Strings and byte arrays are converted to Java objects on the way in and back to managed values
 * on the way out. Every Java method also has a cached delegate and an n_ entry point, so a managed
 * subclass's overrides run when Java code calls these methods. After each call, the byte-array
 * setters copy the array contents back, in both directions, so the caller sees any changes made by
 * the other side.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Ralvador.Tapkeywrapperlib
{
    [global::Android.Runtime.Register("com/ralvador/tapkeywrapperlib/FirmwareContent", DoNotGenerateAcw=true)]
    public class FirmwareContent : global::Java.Lang.Object
    {
        /// <summary>
        /// Holds the JNI lookups for this Java class; the class handle, the threshold properties,
        /// the constructor and every member call use it.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/ralvador/tapkeywrapperlib/FirmwareContent", typeof (FirmwareContent));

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
        /// Wraps an existing Java object; transfer says whether this wrapper owns the JNI
        /// reference.
        /// </summary>
        protected FirmwareContent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public unsafe FirmwareContent () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Skips creation when a Java peer is already bound to this wrapper, so the constructor
            // never makes a second Java object.
            if (Handle != IntPtr.Zero)
                return;

            var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
            // The new local reference is bound to this wrapper, which takes ownership of it,
            // before FinishCreateInstance finishes construction.
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }

        /// <summary>
        /// Caches the delegate for Java's getChunkSize callback; the handler below creates it once
        /// and reuses it after that.
        /// </summary>
        static Delegate cb_getChunkSize;

        static Delegate GetGetChunkSizeHandler ()
        {
            if (cb_getChunkSize == null)
                cb_getChunkSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetChunkSize);
            return cb_getChunkSize;
        }

        /// <summary>
        /// Looks up the managed peer for the Java object without owning the reference, then reads
        /// ChunkSize so that an override's value is returned to Java.
        /// </summary>
        static int n_GetChunkSize (IntPtr jnienv, IntPtr native__this)
        {
            return global::Java.Lang.Object.GetObject<global::Com.Ralvador.Tapkeywrapperlib.FirmwareContent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ChunkSize;
        }

        static Delegate cb_setChunkSize_I;

        static Delegate GetSetChunkSize_IHandler ()
        {
            if (cb_setChunkSize_I == null)
                cb_setChunkSize_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetChunkSize_I);
            return cb_setChunkSize_I;
        }

        /// <summary>
        /// Does the same lookup, then assigns through the virtual setter, so Java's setChunkSize
        /// reaches a managed override.
        /// </summary>
        static void n_SetChunkSize_I (IntPtr jnienv, IntPtr native__this, int chunkSize)
        {
            global::Java.Lang.Object.GetObject<global::Com.Ralvador.Tapkeywrapperlib.FirmwareContent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ChunkSize = chunkSize;
        }

        /// <summary>
        /// The value lives on the Java side, so each get or set is a JNI call rather than a managed
        /// field access.
        /// </summary>
        public virtual unsafe int ChunkSize {
            [global::Android.Runtime.Register ("getChunkSize", "()I", "GetGetChunkSizeHandler")]
            get {
                return _members.InstanceMethods.InvokeVirtualInt32Method ("getChunkSize.()I", this, null);
            }
            [global::Android.Runtime.Register ("setChunkSize", "(I)V", "GetSetChunkSize_IHandler")]
            set {
                // One stack-allocated argument slot holds the int; "(I)V" means one int argument
                // and no result.
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setChunkSize.(I)V", this, __args);
            }
        }

        static Delegate cb_getFirmwareInfoId;

        static Delegate GetGetFirmwareInfoIdHandler ()
        {
            if (cb_getFirmwareInfoId == null)
                cb_getFirmwareInfoId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetFirmwareInfoId);
            return cb_getFirmwareInfoId;
        }

        static IntPtr n_GetFirmwareInfoId (IntPtr jnienv, IntPtr native__this)
        {
            // Turns the string from the managed property into a new Java string handle for the
            // Java caller.
            return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Com.Ralvador.Tapkeywrapperlib.FirmwareContent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).FirmwareInfoId);
        }

        /// <summary>
        /// Caches the callback delegate for setFirmwareInfoId; the setter's Register attribute
        /// names the handler that builds it.
        /// </summary>
        static Delegate cb_setFirmwareInfoId_Ljava_lang_String_;

        static Delegate GetSetFirmwareInfoId_Ljava_lang_String_Handler ()
        {
            if (cb_setFirmwareInfoId_Ljava_lang_String_ == null)
                cb_setFirmwareInfoId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetFirmwareInfoId_Ljava_lang_String_);
            return cb_setFirmwareInfoId_Ljava_lang_String_;
        }

        static void n_SetFirmwareInfoId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_firmwareInfoId)
        {
            global::Com.Ralvador.Tapkeywrapperlib.FirmwareContent __this = global::Java.Lang.Object.GetObject<global::Com.Ralvador.Tapkeywrapperlib.FirmwareContent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Reads the Java string into a managed string without freeing the caller's reference,
            // because Java still owns it.
            string firmwareInfoId = JNIEnv.GetString (native_firmwareInfoId, JniHandleOwnership.DoNotTransfer);
            __this.FirmwareInfoId = firmwareInfoId;
        }

        public virtual unsafe string FirmwareInfoId {
            [global::Android.Runtime.Register ("getFirmwareInfoId", "()Ljava/lang/String;", "GetGetFirmwareInfoIdHandler")]
            get {
                const string __id = "getFirmwareInfoId.()Ljava/lang/String;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // Converts the returned Java string to a managed string and releases its local
                // reference.
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.Register ("setFirmwareInfoId", "(Ljava/lang/String;)V", "GetSetFirmwareInfoId_Ljava_lang_String_Handler")]
            set {
                // Creates a Java string for the call and deletes it in the finally block even if
                // the call throws, so the local reference is not left behind.
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod ("setFirmwareInfoId.(Ljava/lang/String;)V", this, __args);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        static Delegate cb_getFileDescriptor;

        static Delegate GetGetFileDescriptorHandler ()
        {
            if (cb_getFileDescriptor == null)
                cb_getFileDescriptor = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetFileDescriptor);
            return cb_getFileDescriptor;
        }

        static IntPtr n_GetFileDescriptor (IntPtr jnienv, IntPtr native__this)
        {
            // Turns the managed byte array returned by the override into a new Java byte array for
            // the Java caller.
            return JNIEnv.NewArray (global::Java.Lang.Object.GetObject<global::Com.Ralvador.Tapkeywrapperlib.FirmwareContent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetFileDescriptor ());
        }

        [global::Android.Runtime.Register ("getFileDescriptor", "()[B", "GetGetFileDescriptorHandler")]
        public virtual unsafe byte[] GetFileDescriptor ()
        {
            const string __id = "getFileDescriptor.()[B";
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
            // "()[B" means no arguments and a byte-array result; GetArray builds a managed byte
            // array and frees the local reference.
            return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
        }

        static Delegate cb_getFirmwareData;

        static Delegate GetGetFirmwareDataHandler ()
        {
            if (cb_getFirmwareData == null)
                cb_getFirmwareData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetFirmwareData);
            return cb_getFirmwareData;
        }

        static IntPtr n_GetFirmwareData (IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewArray (global::Java.Lang.Object.GetObject<global::Com.Ralvador.Tapkeywrapperlib.FirmwareContent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetFirmwareData ());
        }

        [global::Android.Runtime.Register ("getFirmwareData", "()[B", "GetGetFirmwareDataHandler")]
        public virtual unsafe byte[] GetFirmwareData ()
        {
            const string __id = "getFirmwareData.()[B";
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
            // Mirrors GetFileDescriptor for the firmware data, with the same "()[B" descriptor.
            return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
        }

        static Delegate cb_setFileDescriptor_arrayB;

        static Delegate GetSetFileDescriptor_arrayBHandler ()
        {
            if (cb_setFileDescriptor_arrayB == null)
                cb_setFileDescriptor_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetFileDescriptor_arrayB);
            return cb_setFileDescriptor_arrayB;
        }

        static void n_SetFileDescriptor_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_fileDescriptor)
        {
            global::Com.Ralvador.Tapkeywrapperlib.FirmwareContent __this = global::Java.Lang.Object.GetObject<global::Com.Ralvador.Tapkeywrapperlib.FirmwareContent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // DoNotTransfer leaves the Java caller's array reference alone, and the managed array
            // is what the override receives.
            byte[] fileDescriptor = (byte[]) JNIEnv.GetArray (native_fileDescriptor, JniHandleOwnership.DoNotTransfer, typeof (byte));
            __this.SetFileDescriptor (fileDescriptor);
            // Writes any changes the override made to the managed array back into the Java array,
            // so the Java caller sees them; this is skipped when no array was obtained.
            if (fileDescriptor != null)
                JNIEnv.CopyArray (fileDescriptor, native_fileDescriptor);
        }

        [global::Android.Runtime.Register ("setFileDescriptor", "([B)V", "GetSetFileDescriptor_arrayBHandler")]
        public virtual unsafe void SetFileDescriptor (byte[] fileDescriptor)
        {
            // Copies the managed bytes into a new Java byte array for the call.
            IntPtr native_fileDescriptor = JNIEnv.NewArray (fileDescriptor);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_fileDescriptor);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setFileDescriptor.([B)V", this, __args);
            } finally {
                // When an array was given, copies Java-side changes back into the caller's array
                // and frees the temporary reference; a null argument skips both steps.
                if (fileDescriptor != null) {
                    JNIEnv.CopyArray (native_fileDescriptor, fileDescriptor);
                    JNIEnv.DeleteLocalRef (native_fileDescriptor);
                }
                // Keeps the managed array alive until the JNI call and the copy-back are done.
                GC.KeepAlive (fileDescriptor);
            }
        }

        static Delegate cb_setFirmwareData_arrayB;

        static Delegate GetSetFirmwareData_arrayBHandler ()
        {
            if (cb_setFirmwareData_arrayB == null)
                cb_setFirmwareData_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetFirmwareData_arrayB);
            return cb_setFirmwareData_arrayB;
        }

        static void n_SetFirmwareData_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_firmwareData)
        {
            global::Com.Ralvador.Tapkeywrapperlib.FirmwareContent __this = global::Java.Lang.Object.GetObject<global::Com.Ralvador.Tapkeywrapperlib.FirmwareContent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            byte[] firmwareData = (byte[]) JNIEnv.GetArray (native_firmwareData, JniHandleOwnership.DoNotTransfer, typeof (byte));
            // Follows the same flow as n_SetFileDescriptor_arrayB: convert the array, call the
            // virtual setter, then write the managed contents back into the Java array.
            __this.SetFirmwareData (firmwareData);
            if (firmwareData != null)
                JNIEnv.CopyArray (firmwareData, native_firmwareData);
        }

        [global::Android.Runtime.Register ("setFirmwareData", "([B)V", "GetSetFirmwareData_arrayBHandler")]
        public virtual unsafe void SetFirmwareData (byte[] firmwareData)
        {
            // Follows the same pattern as SetFileDescriptor: a new Java array for the call, then
            // copy-back and release of the local reference in finally, but only for a non-null
            // argument.
            IntPtr native_firmwareData = JNIEnv.NewArray (firmwareData);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_firmwareData);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setFirmwareData.([B)V", this, __args);
            } finally {
                if (firmwareData != null) {
                    JNIEnv.CopyArray (native_firmwareData, firmwareData);
                    JNIEnv.DeleteLocalRef (native_firmwareData);
                }
                GC.KeepAlive (firmwareData);
            }
        }
    }
}
