/*
 * Binds the abstract Java builder AbstractTriggerLockCommandBuilder to C#. Its Java type
 * parameters, a command type and the builder's own type, are erased here, so builder methods
 * return Java.Lang.Object. Calls flow both ways: managed callers reach Java through
 * GetCustomCommandData and SetCustomCommandData. A managed subclass that overrides them is reached
 * from Java through the n_ callbacks, whose delegates are built lazily and cached in the cb_
 * fields. Byte arrays are copied across the boundary, and after each set call, changes made on the
 * other side are copied back. The nested invoker supplies the abstract members when a Java
 * instance has no managed subclass.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Obrevan.Mobile.Tlcp.Commands {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.obrevan.mobile.tlcp.commands']/class[@name='AbstractTriggerLockCommandBuilder']"
	[global::Android.Runtime.Register ("com/obrevan/mobile/tlcp/commands/AbstractTriggerLockCommandBuilder", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"TCmd", "T extends com.obrevan.mobile.tlcp.commands.AbstractTriggerLockCommandBuilder<TCmd, T>"})]
	public abstract class AbstractTriggerLockCommandBuilder : global::Com.Obrevan.Mobile.Tlcp.Commands.AbstractCommandBuilder {
		// Caches the Java class and method IDs; the string keys below must match the Java names
		// and JNI signatures exactly.
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/obrevan/mobile/tlcp/commands/AbstractTriggerLockCommandBuilder", typeof (AbstractTriggerLockCommandBuilder));

		internal static IntPtr class_ref {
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
		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Used when wrapping an existing Java object; no new Java instance is created.
		protected AbstractTriggerLockCommandBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "()V", "")]
		public unsafe AbstractTriggerLockCommandBuilder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a handle already exists, which happens when this object is the
			// peer of an instance Java made.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// The runtime type is passed so a managed subclass creates an instance of its own Java
			// class, whose overridden methods call back through the n_ methods.
			global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Delegate for Java-to-managed calls of getCustomCommandData, created on first request and
		// reused afterwards.
		static Delegate? cb_getCustomCommandData;
#pragma warning disable 0169
		// Reached only through the handler name in the Register attribute on GetCustomCommandData,
		// never called directly.
		static Delegate GetGetCustomCommandDataHandler ()
		{
			if (cb_getCustomCommandData == null)
				cb_getCustomCommandData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCustomCommandData);
			return cb_getCustomCommandData;
		}
#pragma warning restore 0169

		static IntPtr n_GetCustomCommandData (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the reference belongs to the Java caller, so the
			// wrapper must not release it.
			Com.Obrevan.Mobile.Tlcp.Commands.AbstractTriggerLockCommandBuilder __this = global::Java.Lang.Object.GetObject<Com.Obrevan.Mobile.Tlcp.Commands.AbstractTriggerLockCommandBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Runs the managed override and returns a new Java array holding a copy of its bytes,
			// as a local reference for Java.
			return JNIEnv.NewArray (__this.GetCustomCommandData ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.obrevan.mobile.tlcp.commands']/class[@name='AbstractTriggerLockCommandBuilder']/method[@name='getCustomCommandData' and count(parameter)=0]"
		[Register ("getCustomCommandData", "()[B", "GetGetCustomCommandDataHandler")]
		public virtual unsafe byte[] GetCustomCommandData ()
		{
			const string __id = "getCustomCommandData.()[B";
			try {
				// InvokeVirtualObjectMethod uses the threshold type to choose between a virtual
				// call and a non-virtual call to the Java implementation. As a result, a managed
				// override that calls base reaches Java instead of looping back into itself.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Copies the returned Java byte array into a new managed array; null from Java
				// becomes null.
				return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		// Same lazy, cached delegate pattern as for getCustomCommandData, here for the setter
		// callback.
		static Delegate? cb_setCustomCommandData_arrayB;
#pragma warning disable 0169
		static Delegate GetSetCustomCommandData_arrayBHandler ()
		{
			if (cb_setCustomCommandData_arrayB == null)
				cb_setCustomCommandData_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetCustomCommandData_arrayB);
			return cb_setCustomCommandData_arrayB;
		}
#pragma warning restore 0169

		static IntPtr n_SetCustomCommandData_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_customCommandData)
		{
			Com.Obrevan.Mobile.Tlcp.Commands.AbstractTriggerLockCommandBuilder __this = global::Java.Lang.Object.GetObject<Com.Obrevan.Mobile.Tlcp.Commands.AbstractTriggerLockCommandBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java array into a managed array; the managed override works on this copy,
			// not on the Java array.
			byte[]? customCommandData = (byte[]?) JNIEnv.GetArray (native_customCommandData, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The returned builder becomes a local JNI reference for the Java caller.
			var __ret = JNIEnv.ToLocalJniHandle (__this.SetCustomCommandData (customCommandData));
			// Writes the copy back after the override has run, so any change it made to the bytes
			// reaches the array the Java caller passed. For a null array there is nothing to copy.
			if (customCommandData != null)
				JNIEnv.CopyArray (customCommandData, native_customCommandData);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.obrevan.mobile.tlcp.commands']/class[@name='AbstractTriggerLockCommandBuilder']/method[@name='setCustomCommandData' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("setCustomCommandData", "([B)Lcom/obrevan/mobile/tlcp/commands/AbstractTriggerLockCommandBuilder;", "GetSetCustomCommandData_arrayBHandler")]
		public virtual unsafe global::Java.Lang.Object SetCustomCommandData (byte[] customCommandData)
		{
			const string __id = "setCustomCommandData.([B)Lcom/obrevan/mobile/tlcp/commands/AbstractTriggerLockCommandBuilder;";
			// Java receives a new array holding a copy of the managed bytes, not the managed array
			// itself.
			IntPtr native_customCommandData = JNIEnv.NewArray (customCommandData);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_customCommandData);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The result is the builder, for chaining; it is typed Java.Lang.Object because
				// its Java self type is erased here.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Java may have changed the array it received, so its contents are copied back
				// into customCommandData before the local reference is deleted. Copying first is
				// required, since the reference is unusable after deletion.
				if (customCommandData != null) {
					JNIEnv.CopyArray (native_customCommandData, customCommandData);
					JNIEnv.DeleteLocalRef (native_customCommandData);
				}
				GC.KeepAlive (customCommandData);
			}
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.obrevan.mobile.tlcp.commands']/class[@name='AbstractTriggerLockCommandBuilder']"
	[global::Android.Runtime.Register ("com/obrevan/mobile/tlcp/commands/AbstractTriggerLockCommandBuilder", DoNotGenerateAcw=true)]
	internal class AbstractTriggerLockCommandBuilderInvoker : global::Com.Obrevan.Mobile.Tlcp.Commands.AbstractTriggerLockCommandBuilder {

		/// <summary>
		/// Invoker for Java objects of this abstract type that reach C# without a managed subclass;
		/// it only wraps existing references.
		/// </summary>
		public AbstractTriggerLockCommandBuilderInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/obrevan/mobile/tlcp/commands/AbstractTriggerLockCommandBuilder", typeof (AbstractTriggerLockCommandBuilderInvoker));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected override unsafe Java.Lang.Object RawThis {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.obrevan.mobile.tlcp.commands']/class[@name='AbstractTriggerLockCommandBuilder']/method[@name='getThis' and count(parameter)=0]"
			[Register ("getThis", "()Lcom/obrevan/mobile/tlcp/commands/AbstractCommandBuilder;", "GetGetThisHandler")]
			get {
				// Goes through InvokeAbstractObjectMethod, which always dispatches virtually,
				// because this type has no managed body of its own to call.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (_members.InstanceMethods.InvokeAbstractObjectMethod ("getThis.()Lcom/obrevan/mobile/tlcp/commands/AbstractCommandBuilder;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.obrevan.mobile.tlcp.commands']/class[@name='AbstractTriggerLockCommandBuilder']/method[@name='build' and count(parameter)=0]"
		[Register ("build", "()Ljava/lang/Object;", "GetBuildHandler")]
		public override unsafe global::Java.Lang.Object Build ()
		{
			// Returns the built command untyped, since the Java signature declares
			// java.lang.Object.
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (_members.InstanceMethods.InvokeAbstractObjectMethod ("build.()Ljava/lang/Object;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

	}

}
