/*
 * Exposes a Java scope builder to .NET. A caller creates an instance, chains any of the With*
 * calls and ends with Build, which returns the string assembled on the Java side. Every public
 * method forwards over JNI through the shared _members table, naming the Java method by name and
 * signature. Each method also has a static handler getter and an n_ entry point, both named in its
 * Register attribute, so a Java call on an object backed by a managed subclass reaches the .NET
 * override. The delegates for those entry points are built on first request and kept in static
 * fields.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Selvofen.MC.Auth {
	// Metadata.xml XPath class reference: path="/api/package[@name='net.selvofen.mc.auth']/class[@name='AuthScopeBuilder']"
	[global::Android.Runtime.Register ("net/selvofen/mc/auth/AuthScopeBuilder", DoNotGenerateAcw=true)]
	public class AuthScopeBuilder : global::Java.Lang.Object {
		/// <summary>
		/// Member table tied to the JNI class name. The constructor and every method find their
		/// Java counterpart through it, so this name must match the one in the Register attribute.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/selvofen/mc/auth/AuthScopeBuilder", typeof (AuthScopeBuilder));

		/// <summary>
		/// JNI class handle, read from the same table instead of being looked up again.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Wraps an existing Java object. The transfer value says whether this wrapper takes over
		/// the given reference or leaves it with the caller.
		/// </summary>
		protected AuthScopeBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='net.selvofen.mc.auth']/class[@name='AuthScopeBuilder']/constructor[@name='AuthScopeBuilder' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe AuthScopeBuilder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle can already be attached when the Java side created the object first; in
			// that case no second Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			// Passing the runtime type instead of this class lets a managed subclass get a Java
			// object of its own matching class.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			// The handle must be attached before FinishCreateInstance, which completes
			// construction on this instance. TransferLocalRef hands the local reference over to
			// the wrapper.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Cached delegate for Java-to-.NET calls of build. It stays null until GetBuildHandler
		/// first runs.
		/// </summary>
		static Delegate? cb_build;
		/// <summary>
		/// Named in Build's Register attribute. The runtime calls it when it registers native
		/// methods for a subclass that overrides Build.
		/// </summary>
		static Delegate GetBuildHandler ()
		{
			if (cb_build == null)
				cb_build = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Build);
			return cb_build;
		}

		/// <summary>
		/// Entry point used when Java calls build on a managed-backed object. It finds the .NET
		/// wrapper without taking the caller's reference, runs the virtual Build so an override
		/// wins, and returns the result as a new Java string reference.
		/// </summary>
		static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Auth.AuthScopeBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.Build ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.auth']/class[@name='AuthScopeBuilder']/method[@name='build' and count(parameter)=0]"
		[global::Android.Runtime.Register ("build", "()Ljava/lang/String;", "GetBuildHandler")]
		public virtual unsafe string? Build ()
		{
			// The key is the Java method name and its JNI signature joined by a dot. A virtual
			// call lets an override on the Java side run.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("build.()Ljava/lang/String;", this, null);
			// TransferLocalRef lets the conversion release the local reference once the Java
			// string has been read into a .NET string.
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Same lazy cache as cb_build, here for withCardManagement. Every With* member below
		/// repeats this layout: field, getter, entry point and forwarding method.
		/// </summary>
		static Delegate? cb_withCardManagement;
		static Delegate GetWithCardManagementHandler ()
		{
			if (cb_withCardManagement == null)
				cb_withCardManagement = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_WithCardManagement);
			return cb_withCardManagement;
		}

		/// <summary>
		/// Runs the virtual WithCardManagement and turns the returned wrapper into a new local
		/// reference for the Java caller.
		/// </summary>
		static IntPtr n_WithCardManagement (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Auth.AuthScopeBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.WithCardManagement ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.auth']/class[@name='AuthScopeBuilder']/method[@name='withCardManagement' and count(parameter)=0]"
		[global::Android.Runtime.Register ("withCardManagement", "()Lnet/selvofen/mc/auth/AuthScopeBuilder;", "GetWithCardManagementHandler")]
		public virtual unsafe global::Net.Selvofen.MC.Auth.AuthScopeBuilder? WithCardManagement ()
		{
			// The Java signature declares an AuthScopeBuilder result, and that return type is what
			// lets these calls be chained.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("withCardManagement.()Lnet/selvofen/mc/auth/AuthScopeBuilder;", this, null);
			// Wraps the returned reference as an AuthScopeBuilder and takes ownership of the local
			// reference.
			return global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Auth.AuthScopeBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Handler cache for withFirmwareUpgrade, filled on the first request like the others.
		/// </summary>
		static Delegate? cb_withFirmwareUpgrade;
		static Delegate GetWithFirmwareUpgradeHandler ()
		{
			if (cb_withFirmwareUpgrade == null)
				cb_withFirmwareUpgrade = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_WithFirmwareUpgrade);
			return cb_withFirmwareUpgrade;
		}

		/// <summary>
		/// Entry point for Java calls to withFirmwareUpgrade. DoNotTransfer leaves the reference
		/// with the JNI caller.
		/// </summary>
		static IntPtr n_WithFirmwareUpgrade (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Auth.AuthScopeBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.WithFirmwareUpgrade ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.auth']/class[@name='AuthScopeBuilder']/method[@name='withFirmwareUpgrade' and count(parameter)=0]"
		[global::Android.Runtime.Register ("withFirmwareUpgrade", "()Lnet/selvofen/mc/auth/AuthScopeBuilder;", "GetWithFirmwareUpgradeHandler")]
		public virtual unsafe global::Net.Selvofen.MC.Auth.AuthScopeBuilder? WithFirmwareUpgrade ()
		{
			// Forwards to Java withFirmwareUpgrade and wraps the builder it returns.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("withFirmwareUpgrade.()Lnet/selvofen/mc/auth/AuthScopeBuilder;", this, null);
			return global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Auth.AuthScopeBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Handler cache for withGrantManagement, created once and then reused.
		/// </summary>
		static Delegate? cb_withGrantManagement;
		static Delegate GetWithGrantManagementHandler ()
		{
			if (cb_withGrantManagement == null)
				cb_withGrantManagement = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_WithGrantManagement);
			return cb_withGrantManagement;
		}

		/// <summary>
		/// Java-to-.NET entry for withGrantManagement; an override in a subclass runs here.
		/// </summary>
		static IntPtr n_WithGrantManagement (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Auth.AuthScopeBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.WithGrantManagement ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.auth']/class[@name='AuthScopeBuilder']/method[@name='withGrantManagement' and count(parameter)=0]"
		[global::Android.Runtime.Register ("withGrantManagement", "()Lnet/selvofen/mc/auth/AuthScopeBuilder;", "GetWithGrantManagementHandler")]
		public virtual unsafe global::Net.Selvofen.MC.Auth.AuthScopeBuilder? WithGrantManagement ()
		{
			// Forwards to Java withGrantManagement by name and signature.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("withGrantManagement.()Lnet/selvofen/mc/auth/AuthScopeBuilder;", this, null);
			return global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Auth.AuthScopeBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Handler cache for withInvitations.
		/// </summary>
		static Delegate? cb_withInvitations;
		static Delegate GetWithInvitationsHandler ()
		{
			if (cb_withInvitations == null)
				cb_withInvitations = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_WithInvitations);
			return cb_withInvitations;
		}

		/// <summary>
		/// Entry point that routes Java calls of withInvitations to the virtual .NET method.
		/// </summary>
		static IntPtr n_WithInvitations (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Auth.AuthScopeBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.WithInvitations ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.auth']/class[@name='AuthScopeBuilder']/method[@name='withInvitations' and count(parameter)=0]"
		[global::Android.Runtime.Register ("withInvitations", "()Lnet/selvofen/mc/auth/AuthScopeBuilder;", "GetWithInvitationsHandler")]
		public virtual unsafe global::Net.Selvofen.MC.Auth.AuthScopeBuilder? WithInvitations ()
		{
			// Forwards to Java withInvitations and takes over the returned local reference.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("withInvitations.()Lnet/selvofen/mc/auth/AuthScopeBuilder;", this, null);
			return global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Auth.AuthScopeBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Handler cache for withKeyHandling, filled on the first request.
		/// </summary>
		static Delegate? cb_withKeyHandling;
		static Delegate GetWithKeyHandlingHandler ()
		{
			if (cb_withKeyHandling == null)
				cb_withKeyHandling = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_WithKeyHandling);
			return cb_withKeyHandling;
		}

		/// <summary>
		/// Java-to-.NET entry for withKeyHandling; the returned wrapper goes back as a new local
		/// reference.
		/// </summary>
		static IntPtr n_WithKeyHandling (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Auth.AuthScopeBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.WithKeyHandling ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.auth']/class[@name='AuthScopeBuilder']/method[@name='withKeyHandling' and count(parameter)=0]"
		[global::Android.Runtime.Register ("withKeyHandling", "()Lnet/selvofen/mc/auth/AuthScopeBuilder;", "GetWithKeyHandlingHandler")]
		public virtual unsafe global::Net.Selvofen.MC.Auth.AuthScopeBuilder? WithKeyHandling ()
		{
			// Forwards to Java withKeyHandling.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("withKeyHandling.()Lnet/selvofen/mc/auth/AuthScopeBuilder;", this, null);
			return global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Auth.AuthScopeBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Handler cache for withLockManagement.
		/// </summary>
		static Delegate? cb_withLockManagement;
		static Delegate GetWithLockManagementHandler ()
		{
			if (cb_withLockManagement == null)
				cb_withLockManagement = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_WithLockManagement);
			return cb_withLockManagement;
		}

		/// <summary>
		/// Entry point for Java calls to withLockManagement.
		/// </summary>
		static IntPtr n_WithLockManagement (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Auth.AuthScopeBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.WithLockManagement ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.auth']/class[@name='AuthScopeBuilder']/method[@name='withLockManagement' and count(parameter)=0]"
		[global::Android.Runtime.Register ("withLockManagement", "()Lnet/selvofen/mc/auth/AuthScopeBuilder;", "GetWithLockManagementHandler")]
		public virtual unsafe global::Net.Selvofen.MC.Auth.AuthScopeBuilder? WithLockManagement ()
		{
			// Forwards to Java withLockManagement and wraps the result.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("withLockManagement.()Lnet/selvofen/mc/auth/AuthScopeBuilder;", this, null);
			return global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Auth.AuthScopeBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Handler cache for withLogin.
		/// </summary>
		static Delegate? cb_withLogin;
		static Delegate GetWithLoginHandler ()
		{
			if (cb_withLogin == null)
				cb_withLogin = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_WithLogin);
			return cb_withLogin;
		}

		/// <summary>
		/// Routes Java calls of withLogin to the virtual .NET method.
		/// </summary>
		static IntPtr n_WithLogin (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Auth.AuthScopeBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.WithLogin ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.auth']/class[@name='AuthScopeBuilder']/method[@name='withLogin' and count(parameter)=0]"
		[global::Android.Runtime.Register ("withLogin", "()Lnet/selvofen/mc/auth/AuthScopeBuilder;", "GetWithLoginHandler")]
		public virtual unsafe global::Net.Selvofen.MC.Auth.AuthScopeBuilder? WithLogin ()
		{
			// Forwards to Java withLogin.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("withLogin.()Lnet/selvofen/mc/auth/AuthScopeBuilder;", this, null);
			return global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Auth.AuthScopeBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Handler cache for withLogs.
		/// </summary>
		static Delegate? cb_withLogs;
		static Delegate GetWithLogsHandler ()
		{
			if (cb_withLogs == null)
				cb_withLogs = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_WithLogs);
			return cb_withLogs;
		}

		/// <summary>
		/// Entry point for Java calls to withLogs.
		/// </summary>
		static IntPtr n_WithLogs (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Auth.AuthScopeBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.WithLogs ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.auth']/class[@name='AuthScopeBuilder']/method[@name='withLogs' and count(parameter)=0]"
		[global::Android.Runtime.Register ("withLogs", "()Lnet/selvofen/mc/auth/AuthScopeBuilder;", "GetWithLogsHandler")]
		public virtual unsafe global::Net.Selvofen.MC.Auth.AuthScopeBuilder? WithLogs ()
		{
			// Forwards to Java withLogs and wraps the returned builder.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("withLogs.()Lnet/selvofen/mc/auth/AuthScopeBuilder;", this, null);
			return global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Auth.AuthScopeBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Handler cache for withOwnerAccountManagement.
		/// </summary>
		static Delegate? cb_withOwnerAccountManagement;
		static Delegate GetWithOwnerAccountManagementHandler ()
		{
			if (cb_withOwnerAccountManagement == null)
				cb_withOwnerAccountManagement = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_WithOwnerAccountManagement);
			return cb_withOwnerAccountManagement;
		}

		/// <summary>
		/// Java-to-.NET entry for withOwnerAccountManagement.
		/// </summary>
		static IntPtr n_WithOwnerAccountManagement (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Auth.AuthScopeBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.WithOwnerAccountManagement ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.auth']/class[@name='AuthScopeBuilder']/method[@name='withOwnerAccountManagement' and count(parameter)=0]"
		[global::Android.Runtime.Register ("withOwnerAccountManagement", "()Lnet/selvofen/mc/auth/AuthScopeBuilder;", "GetWithOwnerAccountManagementHandler")]
		public virtual unsafe global::Net.Selvofen.MC.Auth.AuthScopeBuilder? WithOwnerAccountManagement ()
		{
			// Forwards to Java withOwnerAccountManagement.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("withOwnerAccountManagement.()Lnet/selvofen/mc/auth/AuthScopeBuilder;", this, null);
			return global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Auth.AuthScopeBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Handler cache for withPayment.
		/// </summary>
		static Delegate? cb_withPayment;
		static Delegate GetWithPaymentHandler ()
		{
			if (cb_withPayment == null)
				cb_withPayment = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_WithPayment);
			return cb_withPayment;
		}

		/// <summary>
		/// Entry point for Java calls to withPayment.
		/// </summary>
		static IntPtr n_WithPayment (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Auth.AuthScopeBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.WithPayment ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.auth']/class[@name='AuthScopeBuilder']/method[@name='withPayment' and count(parameter)=0]"
		[global::Android.Runtime.Register ("withPayment", "()Lnet/selvofen/mc/auth/AuthScopeBuilder;", "GetWithPaymentHandler")]
		public virtual unsafe global::Net.Selvofen.MC.Auth.AuthScopeBuilder? WithPayment ()
		{
			// Forwards to Java withPayment and wraps the result.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("withPayment.()Lnet/selvofen/mc/auth/AuthScopeBuilder;", this, null);
			return global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Auth.AuthScopeBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Handler cache for withUserAgreements.
		/// </summary>
		static Delegate? cb_withUserAgreements;
		static Delegate GetWithUserAgreementsHandler ()
		{
			if (cb_withUserAgreements == null)
				cb_withUserAgreements = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_WithUserAgreements);
			return cb_withUserAgreements;
		}

		/// <summary>
		/// Routes Java calls of withUserAgreements to the virtual .NET method.
		/// </summary>
		static IntPtr n_WithUserAgreements (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Auth.AuthScopeBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.WithUserAgreements ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.auth']/class[@name='AuthScopeBuilder']/method[@name='withUserAgreements' and count(parameter)=0]"
		[global::Android.Runtime.Register ("withUserAgreements", "()Lnet/selvofen/mc/auth/AuthScopeBuilder;", "GetWithUserAgreementsHandler")]
		public virtual unsafe global::Net.Selvofen.MC.Auth.AuthScopeBuilder? WithUserAgreements ()
		{
			// Forwards to Java withUserAgreements.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("withUserAgreements.()Lnet/selvofen/mc/auth/AuthScopeBuilder;", this, null);
			return global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Auth.AuthScopeBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Handler cache for withUserDeletion, the last of the With* members.
		/// </summary>
		static Delegate? cb_withUserDeletion;
		static Delegate GetWithUserDeletionHandler ()
		{
			if (cb_withUserDeletion == null)
				cb_withUserDeletion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_WithUserDeletion);
			return cb_withUserDeletion;
		}

		/// <summary>
		/// Entry point for Java calls to withUserDeletion.
		/// </summary>
		static IntPtr n_WithUserDeletion (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Auth.AuthScopeBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.WithUserDeletion ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.auth']/class[@name='AuthScopeBuilder']/method[@name='withUserDeletion' and count(parameter)=0]"
		[global::Android.Runtime.Register ("withUserDeletion", "()Lnet/selvofen/mc/auth/AuthScopeBuilder;", "GetWithUserDeletionHandler")]
		public virtual unsafe global::Net.Selvofen.MC.Auth.AuthScopeBuilder? WithUserDeletion ()
		{
			// Forwards to Java withUserDeletion and takes over the returned local reference.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("withUserDeletion.()Lnet/selvofen/mc/auth/AuthScopeBuilder;", this, null);
			return global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Auth.AuthScopeBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}
