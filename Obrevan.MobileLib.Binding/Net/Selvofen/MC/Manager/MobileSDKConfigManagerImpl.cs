/*
 * Wraps the Java MobileSDKConfigManagerImpl, a subclass of AbstractConfigManagerImpl, and exposes
 * its getConfigUri result as the protected ConfigUri property. Reading the property calls the Java
 * method and turns the returned string into a C# string. Java reaches a managed subclass that
 * overrides ConfigUri through the GetGetConfigUriHandler and n_GetConfigUri pair.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Net.Selvofen.MC.Manager
{
	// Metadata.xml XPath class reference: path="/api/package[@name='net.selvofen.mc.manager']/class[@name='MobileSDKConfigManagerImpl']"
	[global::Android.Runtime.Register ("net/selvofen/mc/manager/MobileSDKConfigManagerImpl", DoNotGenerateAcw = true)]
	public class MobileSDKConfigManagerImpl : global::Net.Selvofen.MC.Manager.AbstractConfigManagerImpl {

		/// <summary>
		/// Holds peer members for this class alone; the base class keeps its own table, so each
		/// method is looked up against the Java class that declares it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/selvofen/mc/manager/MobileSDKConfigManagerImpl", typeof (MobileSDKConfigManagerImpl));

		static Delegate cb_getConfigUri;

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

		protected MobileSDKConfigManagerImpl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// The Register attribute on the ConfigUri getter names this method, and the runtime calls
		/// it when a managed override must be tied to getConfigUri.
		/// </summary>
		static Delegate GetGetConfigUriHandler ()
		{
			if (cb_getConfigUri == null)
				cb_getConfigUri = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetConfigUri));
			return cb_getConfigUri;
		}

		/// <summary>
		/// Converts the managed override's value into a new local reference, which goes back to
		/// Java as the method's return value.
		/// </summary>
		static IntPtr n_GetConfigUri (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Manager.MobileSDKConfigManagerImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ConfigUri);
		}

		protected override unsafe string? ConfigUri {
			// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.manager']/class[@name='MobileSDKConfigManagerImpl']/method[@name='getConfigUri' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getConfigUri", "()Ljava/lang/String;", "GetGetConfigUriHandler")]
			get {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getConfigUri.()Ljava/lang/String;", this, null);
				// TransferLocalRef makes the conversion delete the local reference the call
				// returned, so repeated reads do not pile up references; a null Java result gives
				// null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

	}
}
