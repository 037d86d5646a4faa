/*
 * Wraps an abstract Java builder that is generic over a command type and over its own type, so
 * setters can return the builder for chaining and build produces the command. Java erases those
 * type parameters, so the managed members return Java.Lang.Object and callers must cast. The
 * abstract class carries caller-data accessors that marshal byte arrays, plus callbacks that route
 * Java calls of getThis, build and the caller-data methods to managed overrides. The Invoker class
 * implements the abstract members by calling the Java implementation, so a Java builder whose
 * concrete class has no managed type can still be wrapped and used.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Obrevan.Mobile.Tlcp.Commands
{
    [Register("com/obrevan/mobile/tlcp/commands/AbstractCommandBuilder", DoNotGenerateAcw = true)]
    [JavaTypeParameters(new string[] { "TCmd", "T extends com.obrevan.mobile.tlcp.commands.AbstractCommandBuilder<TCmd, T>" })]
    public abstract class AbstractCommandBuilder : Java.Lang.Object
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("com/obrevan/mobile/tlcp/commands/AbstractCommandBuilder", typeof(AbstractCommandBuilder));

        // Delegates for the Java-to-managed callbacks; the handler getters create them lazily and
        // cache them here so they stay reachable.
        static Delegate cb_getThis;
        static Delegate cb_build;
        static Delegate cb_getCallerData;
        static Delegate cb_setCallerData_arrayB;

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

        protected AbstractCommandBuilder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        // Creates a new Java object for a managed instance of a subclass.
        [Register(".ctor", "()V", "")]
        public unsafe AbstractCommandBuilder() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // If a handle is already set, the peer already exists, and returning here keeps the
            // wrapper tied to that single Java object.
            if (Handle != IntPtr.Zero)
                return;

            // Uses GetType() rather than this class, so a managed subclass gets an instance of its
            // own Java class. The handle is stored before FinishCreateInstance runs the Java
            // constructor, so any call that constructor makes back into a managed override finds
            // this wrapper.
            var reference = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

        // Maps getThis, whose Java return type T is erased to AbstractCommandBuilder in the
        // signature.
        protected abstract Java.Lang.Object RawThis
        {
            [Register("getThis", "()Lcom/obrevan/mobile/tlcp/commands/AbstractCommandBuilder;", "GetGetThisHandler")]
            get;
        }

        static Delegate GetGetThisHandler()
        {
            if (cb_getThis == null)
                cb_getThis = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetThis));
            return cb_getThis;
        }

        // Java calls this when a managed subclass provides getThis; the result goes back as a new
        // local reference.
        static IntPtr n_GetThis(IntPtr jnienv, IntPtr native__this)
        {
            var builder = GetObject<AbstractCommandBuilder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(builder.RawThis);
        }

        [Register("build", "()Ljava/lang/Object;", "GetBuildHandler")]
        public abstract Java.Lang.Object Build();

        static Delegate GetBuildHandler()
        {
            if (cb_build == null)
                cb_build = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_Build));
            return cb_build;
        }

        // Lets Java reach a managed Build override; the built object is returned to Java as a new
        // local reference.
        static IntPtr n_Build(IntPtr jnienv, IntPtr native__this)
        {
            var builder = GetObject<AbstractCommandBuilder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(builder.Build());
        }

        static Delegate GetGetCallerDataHandler()
        {
            if (cb_getCallerData == null)
                cb_getCallerData = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetCallerData));
            return cb_getCallerData;
        }

        static IntPtr n_GetCallerData(IntPtr jnienv, IntPtr native__this)
        {
            var builder = GetObject<AbstractCommandBuilder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // NewArray copies the managed bytes into a new Java array, and that array becomes the
            // return value.
            return JNIEnv.NewArray(builder.GetCallerData());
        }

        [Register("getCallerData", "()[B", "GetGetCallerDataHandler")]
        public virtual unsafe byte[] GetCallerData()
        {
            var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getCallerData.()[B", this, null);
            // The returned Java array is copied into a managed array and its local reference is
            // released, so later changes on one side are not seen on the other.
            return (byte[])JNIEnv.GetArray(result.Handle, JniHandleOwnership.TransferLocalRef, typeof(byte));
        }

        static Delegate GetSetCallerData_arrayBHandler()
        {
            if (cb_setCallerData_arrayB == null)
                cb_setCallerData_arrayB = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_L(n_SetCallerData_arrayB));
            return cb_setCallerData_arrayB;
        }

        static IntPtr n_SetCallerData_arrayB(IntPtr jnienv, IntPtr native__this, IntPtr native_callerData)
        {
            var builder = GetObject<AbstractCommandBuilder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The Java argument is copied into a managed array for the override. After the call,
            // the bytes are copied back so changes reach the Java caller's array, and the result
            // has already been converted by then.
            var callerData = (byte[])JNIEnv.GetArray(native_callerData, JniHandleOwnership.DoNotTransfer, typeof(byte));
            IntPtr result = JNIEnv.ToLocalJniHandle(builder.SetCallerData(callerData));
            if (callerData != null)
                JNIEnv.CopyArray(callerData, native_callerData);
            return result;
        }

        [Register("setCallerData", "([B)Lcom/obrevan/mobile/tlcp/commands/AbstractCommandBuilder;", "GetSetCallerData_arrayBHandler")]
        public virtual unsafe Java.Lang.Object SetCallerData(byte[] callerData)
        {
            // The Java method receives a copy of the bytes; the finally block writes that copy
            // back into callerData and frees the local reference.
            IntPtr nativeCallerData = JNIEnv.NewArray(callerData);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(nativeCallerData);
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod("setCallerData.([B)Lcom/obrevan/mobile/tlcp/commands/AbstractCommandBuilder;", this, args);
                // Java declares the return as AbstractCommandBuilder, but it arrives here as
                // Java.Lang.Object, so chained calls need a cast to the builder type.
                return GetObject<Java.Lang.Object>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                if (callerData != null)
                {
                    JNIEnv.CopyArray(nativeCallerData, callerData);
                    JNIEnv.DeleteLocalRef(nativeCallerData);
                }
                // Keeps callerData reachable until the copy back is done.
                GC.KeepAlive(callerData);
            }
        }
    }

    /// <summary>
    /// Registered under the same Java class, so a Java object of this abstract type can be given
    /// this concrete wrapper.
    /// </summary>
    [Register("com/obrevan/mobile/tlcp/commands/AbstractCommandBuilder", DoNotGenerateAcw = true)]
    internal class AbstractCommandBuilderInvoker : AbstractCommandBuilder
    {
        /// <summary>
        /// Its own table keyed to the Invoker type, used for the abstract-method calls below.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/obrevan/mobile/tlcp/commands/AbstractCommandBuilder", typeof(AbstractCommandBuilderInvoker));

        public AbstractCommandBuilderInvoker(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        protected override unsafe Java.Lang.Object RawThis
        {
            [Register("getThis", "()Lcom/obrevan/mobile/tlcp/commands/AbstractCommandBuilder;", "GetGetThisHandler")]
            get
            {
                // InvokeAbstractObjectMethod dispatches to the Java object's own implementation of
                // the abstract method.
                var result = _members.InstanceMethods.InvokeAbstractObjectMethod("getThis.()Lcom/obrevan/mobile/tlcp/commands/AbstractCommandBuilder;", this, null);
                return GetObject<Java.Lang.Object>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("build", "()Ljava/lang/Object;", "GetBuildHandler")]
        public override unsafe Java.Lang.Object Build()
        {
            var result = _members.InstanceMethods.InvokeAbstractObjectMethod("build.()Ljava/lang/Object;", this, null);
            // The built object's local reference passes to the returned wrapper; callers cast it
            // to the command type.
            return GetObject<Java.Lang.Object>(result.Handle, JniHandleOwnership.TransferLocalRef);
        }
    }
}
