/*
 * Supplies a concrete wrapper for Java objects whose declared type is the abstract
 * AbstractPermanentUnlockTriggerLockCommandBuilder, so such objects can appear in C# when no more
 * specific managed type is known. Its two members, RawThis and Build, each forward to the Java
 * method through InvokeAbstractObjectMethod. That call dispatches virtually, so the Java object's
 * own implementation runs, and the result is wrapped as a plain Java.Lang.Object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Obrevan.Mobile.Tlcp.Commands {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.obrevan.mobile.tlcp.commands']/class[@name='AbstractPermanentUnlockTriggerLockCommandBuilder']"
	[global::Android.Runtime.Register ("com/obrevan/mobile/tlcp/commands/AbstractPermanentUnlockTriggerLockCommandBuilder", DoNotGenerateAcw=true)]
	internal class AbstractPermanentUnlockTriggerLockCommandBuilderInvoker : global::Com.Obrevan.Mobile.Tlcp.Commands.AbstractPermanentUnlockTriggerLockCommandBuilder {

		/// <summary>
		/// Only wraps an existing Java reference; this class has no constructor that creates a new
		/// Java object.
		/// </summary>
		public AbstractPermanentUnlockTriggerLockCommandBuilderInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Keyed to the same Java class as its base but to this managed type, so method lookups
		/// made through the invoker resolve against it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/obrevan/mobile/tlcp/commands/AbstractPermanentUnlockTriggerLockCommandBuilder", typeof (AbstractPermanentUnlockTriggerLockCommandBuilderInvoker));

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
			// Metadata.xml XPath method reference: path="/api/package[@name='com.obrevan.mobile.tlcp.commands']/class[@name='AbstractPermanentUnlockTriggerLockCommandBuilder']/method[@name='getThis' and count(parameter)=0]"
			[Register ("getThis", "()Lcom/obrevan/mobile/tlcp/commands/AbstractCommandBuilder;", "GetGetThisHandler")]
			get {
				// The Java signature returns AbstractCommandBuilder, but the result is wrapped as
				// Java.Lang.Object. TransferLocalRef makes the wrapper release the returned local
				// reference.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (_members.InstanceMethods.InvokeAbstractObjectMethod ("getThis.()Lcom/obrevan/mobile/tlcp/commands/AbstractCommandBuilder;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.obrevan.mobile.tlcp.commands']/class[@name='AbstractPermanentUnlockTriggerLockCommandBuilder']/method[@name='build' and count(parameter)=0]"
		[Register ("build", "()Ljava/lang/Object;", "GetBuildHandler")]
		public override unsafe global::Java.Lang.Object Build ()
		{
			// build is declared to return java.lang.Object in Java, so the built command comes
			// back untyped and callers must cast it.
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (_members.InstanceMethods.InvokeAbstractObjectMethod ("build.()Ljava/lang/Object;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

	}

}
