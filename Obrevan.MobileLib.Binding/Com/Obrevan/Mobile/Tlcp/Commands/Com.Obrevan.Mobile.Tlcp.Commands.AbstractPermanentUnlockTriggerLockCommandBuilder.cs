/*
 * Extends the trigger-lock builder wrapper with settings for a permanent unlock: a duration in
 * seconds, an end time in UTC given as a Java Date or as a TkDateTime, and a flag that allows the
 * duration to be reduced. Getters call the Java getters and wrap the objects they return. Setters
 * pass each argument's Java reference, or a null reference, and return the builder for chaining as
 * Java.Lang.Object. Every overridable member also has a static handler getter and an n_ callback
 * that Java uses to reach a managed override. The default constructor creates the Java object for
 * the runtime type and sets the handle before the Java constructor runs.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Obrevan.Mobile.Tlcp.Commands
{
    [Register("com/obrevan/mobile/tlcp/commands/AbstractPermanentUnlockTriggerLockCommandBuilder", DoNotGenerateAcw = true)]
    [JavaTypeParameters(new string[] { "TCmd extends net.selvofen.mc.tlcp.model.AbstractPermanentUnlockTriggerLockCommand", "T extends com.obrevan.mobile.tlcp.commands.AbstractPermanentUnlockTriggerLockCommandBuilder<TCmd, T>" })]
    public abstract class AbstractPermanentUnlockTriggerLockCommandBuilder : AbstractTriggerLockCommandBuilder
    {
        // The table for this Java class; calls through it resolve the methods declared here, while
        // members inherited from the base builders use those classes' own tables.
        static readonly JniPeerMembers _members = new XAPeerMembers("com/obrevan/mobile/tlcp/commands/AbstractPermanentUnlockTriggerLockCommandBuilder", typeof(AbstractPermanentUnlockTriggerLockCommandBuilder));

        // One callback delegate for each overridable Java method below, built on first use and
        // then cached.
        static Delegate cb_getDurationSec;
        static Delegate cb_isAllowDurationReduction;
        static Delegate cb_getUntilUtc;
        static Delegate cb_getUntilUtcTkDateTime;
        static Delegate cb_setAllowDurationReduction_Z;
        static Delegate cb_setDurationSec_Ljava_lang_Integer_;
        static Delegate cb_setUntilUtc_Ljava_util_Date_;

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

        // Wraps an existing Java object; the transfer mode passes down the chain to
        // Java.Lang.Object, which decides who releases the reference.
        protected AbstractPermanentUnlockTriggerLockCommandBuilder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        // Chains with a zero handle and does the creation here, for the runtime type, so exactly
        // one Java object backs this wrapper.
        [Register(".ctor", "()V", "")]
        public unsafe AbstractPermanentUnlockTriggerLockCommandBuilder() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            // Allocation, handle registration and the Java constructor call happen in this order,
            // so constructor callbacks into managed overrides already find the wrapper.
            var reference = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

        // Named by the Register attribute on DurationSec; the runtime asks it for the native
        // callback when a managed subclass overrides that getter.
        static Delegate GetGetDurationSecHandler()
        {
            if (cb_getDurationSec == null)
                cb_getDurationSec = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetDurationSec));
            return cb_getDurationSec;
        }

        static IntPtr n_GetDurationSec(IntPtr jnienv, IntPtr native__this)
        {
            var builder = GetObject<AbstractPermanentUnlockTriggerLockCommandBuilder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The override's Integer goes back to Java as a new local reference.
            return JNIEnv.ToLocalJniHandle(builder.DurationSec);
        }

        // Typed as a boxed Integer rather than int, so the Java value may be null.
        public virtual unsafe Java.Lang.Integer DurationSec
        {
            [Register("getDurationSec", "()Ljava/lang/Integer;", "GetGetDurationSecHandler")]
            get
            {
                // Virtual JNI dispatch, so a Java subclass's getDurationSec is honoured.
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getDurationSec.()Ljava/lang/Integer;", this, null);
                return GetObject<Java.Lang.Integer>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate GetIsAllowDurationReductionHandler()
        {
            if (cb_isAllowDurationReduction == null)
                cb_isAllowDurationReduction = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_Z(n_IsAllowDurationReduction));
            return cb_isAllowDurationReduction;
        }

        // The PP_Z delegate returns the bool as a JNI boolean, so unlike the reference callbacks
        // this one needs no handle conversion.
        static bool n_IsAllowDurationReduction(IntPtr jnienv, IntPtr native__this)
        {
            var builder = GetObject<AbstractPermanentUnlockTriggerLockCommandBuilder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return builder.IsAllowDurationReduction;
        }

        public virtual unsafe bool IsAllowDurationReduction
        {
            [Register("isAllowDurationReduction", "()Z", "GetIsAllowDurationReductionHandler")]
            get
            {
                // Returns the primitive directly, so no wrapper or local reference is involved.
                return _members.InstanceMethods.InvokeVirtualBooleanMethod("isAllowDurationReduction.()Z", this, null);
            }
        }

        static Delegate GetGetUntilUtcHandler()
        {
            if (cb_getUntilUtc == null)
                cb_getUntilUtc = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetUntilUtc));
            return cb_getUntilUtc;
        }

        static IntPtr n_GetUntilUtc(IntPtr jnienv, IntPtr native__this)
        {
            var builder = GetObject<AbstractPermanentUnlockTriggerLockCommandBuilder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Returns the override's Date to Java as a new local reference.
            return JNIEnv.ToLocalJniHandle(builder.UntilUtc);
        }

        // The end time is a Java Date wrapper, not a .NET DateTime; any conversion is up to the
        // caller.
        public virtual unsafe Java.Util.Date UntilUtc
        {
            [Register("getUntilUtc", "()Ljava/util/Date;", "GetGetUntilUtcHandler")]
            get
            {
                // The local reference from Java passes to the Date wrapper built below.
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getUntilUtc.()Ljava/util/Date;", this, null);
                return GetObject<Java.Util.Date>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate GetGetUntilUtcTkDateTimeHandler()
        {
            if (cb_getUntilUtcTkDateTime == null)
                cb_getUntilUtcTkDateTime = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetUntilUtcTkDateTime));
            return cb_getUntilUtcTkDateTime;
        }

        static IntPtr n_GetUntilUtcTkDateTime(IntPtr jnienv, IntPtr native__this)
        {
            var builder = GetObject<AbstractPermanentUnlockTriggerLockCommandBuilder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Lets a managed override supply the TkDateTime form of the end time to Java.
            return JNIEnv.ToLocalJniHandle(builder.UntilUtcTkDateTime);
        }

        // Protected, so only subclasses read the end time in TkDateTime form.
        protected virtual unsafe Net.Selvofen.MC.Tlcp.Model.TkDateTime UntilUtcTkDateTime
        {
            [Register("getUntilUtcTkDateTime", "()Lnet/selvofen/mc/tlcp/model/TkDateTime;", "GetGetUntilUtcTkDateTimeHandler")]
            get
            {
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getUntilUtcTkDateTime.()Lnet/selvofen/mc/tlcp/model/TkDateTime;", this, null);
                return GetObject<Net.Selvofen.MC.Tlcp.Model.TkDateTime>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate GetSetAllowDurationReduction_ZHandler()
        {
            if (cb_setAllowDurationReduction_Z == null)
                cb_setAllowDurationReduction_Z = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPZ_L(n_SetAllowDurationReduction_Z));
            return cb_setAllowDurationReduction_Z;
        }

        // The bool arrives as a plain value, so only the builder itself has to be looked up.
        static IntPtr n_SetAllowDurationReduction_Z(IntPtr jnienv, IntPtr native__this, bool allowDurationReduction)
        {
            var builder = GetObject<AbstractPermanentUnlockTriggerLockCommandBuilder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The returned builder goes back to Java as a new local reference.
            return JNIEnv.ToLocalJniHandle(builder.SetAllowDurationReduction(allowDurationReduction));
        }

        [Register("setAllowDurationReduction", "(Z)Lcom/obrevan/mobile/tlcp/commands/AbstractPermanentUnlockTriggerLockCommandBuilder;", "GetSetAllowDurationReduction_ZHandler")]
        public virtual unsafe Java.Lang.Object SetAllowDurationReduction(bool allowDurationReduction)
        {
            // No try/finally here: a bool argument needs no reference kept alive or released.
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(allowDurationReduction);
            // Java declares the return as this builder class, so the result can be cast back to
            // chain further setters.
            var result = _members.InstanceMethods.InvokeVirtualObjectMethod("setAllowDurationReduction.(Z)Lcom/obrevan/mobile/tlcp/commands/AbstractPermanentUnlockTriggerLockCommandBuilder;", this, args);
            return GetObject<Java.Lang.Object>(result.Handle, JniHandleOwnership.TransferLocalRef);
        }

        static Delegate GetSetDurationSec_Ljava_lang_Integer_Handler()
        {
            if (cb_setDurationSec_Ljava_lang_Integer_ == null)
                cb_setDurationSec_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_L(n_SetDurationSec_Ljava_lang_Integer_));
            return cb_setDurationSec_Ljava_lang_Integer_;
        }

        static IntPtr n_SetDurationSec_Ljava_lang_Integer_(IntPtr jnienv, IntPtr native__this, IntPtr native_durationSec)
        {
            var builder = GetObject<AbstractPermanentUnlockTriggerLockCommandBuilder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The incoming Integer reference stays owned by the Java caller, hence DoNotTransfer.
            var durationSec = GetObject<Java.Lang.Integer>(native_durationSec, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(builder.SetDurationSec(durationSec));
        }

        [Register("setDurationSec", "(Ljava/lang/Integer;)Lcom/obrevan/mobile/tlcp/commands/AbstractPermanentUnlockTriggerLockCommandBuilder;", "GetSetDurationSec_Ljava_lang_Integer_Handler")]
        public virtual unsafe Java.Lang.Object SetDurationSec(Java.Lang.Integer durationSec)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                // A null durationSec is passed as a zero handle, which Java receives as null.
                args[0] = new JniArgumentValue(durationSec == null ? IntPtr.Zero : durationSec.Handle);
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod("setDurationSec.(Ljava/lang/Integer;)Lcom/obrevan/mobile/tlcp/commands/AbstractPermanentUnlockTriggerLockCommandBuilder;", this, args);
                // For example, the result can be cast to the builder and then
                // SetAllowDurationReduction(true) can be called on it.
                return GetObject<Java.Lang.Object>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Keeps the Integer wrapper reachable so its handle stays valid until Java
                // returns.
                GC.KeepAlive(durationSec);
            }
        }

        static Delegate GetSetUntilUtc_Ljava_util_Date_Handler()
        {
            if (cb_setUntilUtc_Ljava_util_Date_ == null)
                cb_setUntilUtc_Ljava_util_Date_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_L(n_SetUntilUtc_Ljava_util_Date_));
            return cb_setUntilUtc_Ljava_util_Date_;
        }

        static IntPtr n_SetUntilUtc_Ljava_util_Date_(IntPtr jnienv, IntPtr native__this, IntPtr native_untilUtc)
        {
            var builder = GetObject<AbstractPermanentUnlockTriggerLockCommandBuilder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The Date reference belongs to the Java caller and is wrapped without taking
            // ownership.
            var untilUtc = GetObject<Java.Util.Date>(native_untilUtc, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(builder.SetUntilUtc(untilUtc));
        }

        [Register("setUntilUtc", "(Ljava/util/Date;)Lcom/obrevan/mobile/tlcp/commands/AbstractPermanentUnlockTriggerLockCommandBuilder;", "GetSetUntilUtc_Ljava_util_Date_Handler")]
        public virtual unsafe Java.Lang.Object SetUntilUtc(Java.Util.Date untilUtc)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                // A null untilUtc becomes a zero handle, which Java receives as null.
                args[0] = new JniArgumentValue(untilUtc == null ? IntPtr.Zero : untilUtc.Handle);
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod("setUntilUtc.(Ljava/util/Date;)Lcom/obrevan/mobile/tlcp/commands/AbstractPermanentUnlockTriggerLockCommandBuilder;", this, args);
                // The local reference for the returned builder passes to the wrapper; callers cast
                // it to continue chaining.
                return GetObject<Java.Lang.Object>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Keeps the Date wrapper alive so its handle is still valid during the Java call.
                GC.KeepAlive(untilUtc);
            }
        }
    }
}
