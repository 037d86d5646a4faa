/*
 * Exposes a Java object that implements the support manager interface as ISupportManager through
 * one string property, EnvironmentInfos. The constructor validates the handle against the
 * interface class and keeps a global reference to the object's own class. The property's method ID
 * is resolved on that class the first time it is read. The static callback serves the same
 * property when Java calls a managed implementation.
 */
using System;
using Android.Runtime;

namespace Com.Obrevan.Mobile.Manager
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.obrevan.mobile.manager']/interface[@name='SupportManager']"
	[Register ("com/obrevan/mobile/manager/SupportManager", DoNotGenerateAcw=true)]
	internal class ISupportManagerInvoker : global::Java.Lang.Object, ISupportManager {
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/obrevan/mobile/manager/SupportManager", typeof (ISupportManagerInvoker));

		/// <summary>
		/// Global reference to the concrete class; Dispose releases it, and the EnvironmentInfos
		/// method ID lookup depends on it.
		/// </summary>
		IntPtr class_ref;

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static ISupportManager GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<ISupportManager> (handle, transfer)!;
		}

		static IntPtr Validate (IntPtr handle)
		{
			// A handle whose object does not implement the interface fails here with its real
			// class name in the message.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance (handle) + "' to type 'com.obrevan.mobile.manager.SupportManager'.");
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ISupportManagerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_class = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_class);
			JNIEnv.DeleteLocalRef (local_class);
		}
	
		static Delegate? cb_getEnvironmentInfos;
		static Delegate GetGetEnvironmentInfosHandler ()
		{
			if (cb_getEnvironmentInfos == null)
				cb_getEnvironmentInfos = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetEnvironmentInfos);
			return cb_getEnvironmentInfos;
		}

		/// <summary>
		/// Java calls this to reach a managed implementation. The managed string is returned as a
		/// new Java string local reference.
		/// </summary>
		static IntPtr n_GetEnvironmentInfos (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Obrevan.Mobile.Manager.ISupportManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.EnvironmentInfos);
		}

		IntPtr id_getEnvironmentInfos;
	
		// Metadata.xml XPath method reference: path="/api/package[@name='com.obrevan.mobile.manager']/interface[@name='SupportManager']/method[@name='getEnvironmentInfos' and count(parameter)=0]"
		public global::System.String EnvironmentInfos {
			get {
				// The ID is resolved once per instance, using a signature with no parameters that
				// returns java.lang.String.
				if (id_getEnvironmentInfos == IntPtr.Zero)
					id_getEnvironmentInfos = JNIEnv.GetMethodID (class_ref, "getEnvironmentInfos", "()Ljava/lang/String;");
				// GetString converts the returned Java string to a managed one and, through
				// TransferLocalRef, frees the local reference.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getEnvironmentInfos), JniHandleOwnership.TransferLocalRef)!;
			}
		}
	
	}
}
