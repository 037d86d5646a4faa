/*
 * Wraps the Java SupportManagerImpl, implements ISupportManager through it, and exposes
 * getEnvironmentInfos as the read-only EnvironmentInfos string. Reading the property calls Java
 * and converts the result. Java reaches a managed override through GetGetEnvironmentInfosHandler
 * and n_GetEnvironmentInfos, which returns the override's value as a new Java string.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Net.Selvofen.MC.Manager
{
	// Metadata.xml XPath class reference: path="/api/package[@name='net.selvofen.mc.manager']/class[@name='SupportManagerImpl']"
	[global::Android.Runtime.Register ("net/selvofen/mc/manager/SupportManagerImpl", DoNotGenerateAcw = true)]
	public class SupportManagerImpl : global::Java.Lang.Object, global::Com.Obrevan.Mobile.Manager.ISupportManager {

		/// <summary>
		/// Peer members shared by all instances; getEnvironmentInfos is resolved once through this
		/// table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/selvofen/mc/manager/SupportManagerImpl", typeof (SupportManagerImpl));

		static Delegate cb_getEnvironmentInfos;

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected SupportManagerImpl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Builds the delegate on the first call and keeps it in cb_getEnvironmentInfos; later
		/// calls return the stored one.
		/// </summary>
		static Delegate GetGetEnvironmentInfosHandler ()
		{
			if (cb_getEnvironmentInfos == null)
				cb_getEnvironmentInfos = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetEnvironmentInfos));
			return cb_getEnvironmentInfos;
		}

		/// <summary>
		/// Looks up the managed wrapper for the Java object without taking ownership, then returns
		/// its EnvironmentInfos as a fresh local reference for Java.
		/// </summary>
		static IntPtr n_GetEnvironmentInfos (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Manager.SupportManagerImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.EnvironmentInfos);
		}

		public virtual unsafe string? EnvironmentInfos {
			// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.manager']/class[@name='SupportManagerImpl']/method[@name='getEnvironmentInfos' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getEnvironmentInfos", "()Ljava/lang/String;", "GetGetEnvironmentInfosHandler")]
			get {
				// The method takes no arguments, hence null; the result holds a local reference,
				// or zero when Java returns null.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getEnvironmentInfos.()Ljava/lang/String;", this, null);
				// Converting with TransferLocalRef frees that local reference; a null Java result
				// comes back as null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

	}
}
