/*
 * Wraps the Java PassThroughManagerImpl, which implements IPassThroughManager, and carries
 * processPassThroughRecords calls in both directions. A managed call turns the user ID, the lock
 * ID and the list of PassThroughRecord objects into JNI references, calls the Java method, then
 * frees those references and keeps the list alive until the end. A Java call enters through
 * n_ProcessPassThroughRecords, which wraps the three arguments and calls the virtual managed
 * method, so a managed subclass can override it.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Net.Selvofen.MC.Manager
{
	// Metadata.xml XPath class reference: path="/api/package[@name='net.selvofen.mc.manager']/class[@name='PassThroughManagerImpl']"
	[global::Android.Runtime.Register ("net/selvofen/mc/manager/PassThroughManagerImpl", DoNotGenerateAcw = true)]
	public class PassThroughManagerImpl : global::Java.Lang.Object, global::Net.Selvofen.MC.Manager.IPassThroughManager {

		static readonly JniPeerMembers _members = new XAPeerMembers ("net/selvofen/mc/manager/PassThroughManagerImpl", typeof (PassThroughManagerImpl));

		/// <summary>
		/// Delegate cache for the Java-to-managed path; it starts null and is set once by the
		/// handler method below.
		/// </summary>
		static Delegate cb_processPassThroughRecords_Ljava_lang_String_Ljava_lang_String_Ljava_util_List_;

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

		protected PassThroughManagerImpl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// The Register attribute on ProcessPassThroughRecords names this method, and the runtime
		/// calls it when a managed subclass override has to be connected to the Java method.
		/// </summary>
		static Delegate GetProcessPassThroughRecords_Ljava_lang_String_Ljava_lang_String_Ljava_util_List_Handler ()
		{
			if (cb_processPassThroughRecords_Ljava_lang_String_Ljava_lang_String_Ljava_util_List_ == null)
				cb_processPassThroughRecords_Ljava_lang_String_Ljava_lang_String_Ljava_util_List_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLLL_V (n_ProcessPassThroughRecords_Ljava_lang_String_Ljava_lang_String_Ljava_util_List_));
			return cb_processPassThroughRecords_Ljava_lang_String_Ljava_lang_String_Ljava_util_List_;
		}

		static void n_ProcessPassThroughRecords_Ljava_lang_String_Ljava_lang_String_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_userId, IntPtr native_lockId, IntPtr native_records)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Manager.PassThroughManagerImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var userId = JNIEnv.GetString (native_userId, JniHandleOwnership.DoNotTransfer);
			var lockId = JNIEnv.GetString (native_lockId, JniHandleOwnership.DoNotTransfer);
			// Wraps the caller's Java list as a JavaList of PassThroughRecord; DoNotTransfer
			// leaves ownership of that reference with Java.
			var records = global::Android.Runtime.JavaList<global::Net.Selvofen.MC.Tlcp.Model.PassThroughRecord>.FromJniHandle (native_records, JniHandleOwnership.DoNotTransfer);
			__this.ProcessPassThroughRecords (userId, lockId, records);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.manager']/class[@name='PassThroughManagerImpl']/method[@name='processPassThroughRecords' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.util.List&lt;net.selvofen.mc.tlcp.model.PassThroughRecord&gt;']]"
		[global::Android.Runtime.Register ("processPassThroughRecords", "(Ljava/lang/String;Ljava/lang/String;Ljava/util/List;)V", "GetProcessPassThroughRecords_Ljava_lang_String_Ljava_lang_String_Ljava_util_List_Handler")]
		public virtual unsafe void ProcessPassThroughRecords (string? userId, string? lockId, global::System.Collections.Generic.IList<global::Net.Selvofen.MC.Tlcp.Model.PassThroughRecord>? records)
		{
			var native_userId = JNIEnv.NewString (userId);
			var native_lockId = JNIEnv.NewString (lockId);
			// Turns the managed list into a local JNI reference to a java.util.List; a null list
			// becomes a null Java reference.
			var native_records = global::Android.Runtime.JavaList<global::Net.Selvofen.MC.Tlcp.Model.PassThroughRecord>.ToLocalJniHandle (records);
			// Doubles as the length of the argument buffer: three slots, filled in signature order
			// with user ID, lock ID and records.
			const int __id = 3;
			try {
				var __args = stackalloc JniArgumentValue [__id];
				__args [0] = new JniArgumentValue (native_userId);
				__args [1] = new JniArgumentValue (native_lockId);
				__args [2] = new JniArgumentValue (native_records);
				// The call is looked up by its "name.signature" key. It dispatches virtually when
				// this object is exactly PassThroughManagerImpl and non-virtually on the Java
				// class when it is a managed subclass, so a subclass override that calls base does
				// not loop back into itself.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("processPassThroughRecords.(Ljava/lang/String;Ljava/lang/String;Ljava/util/List;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_userId);
				JNIEnv.DeleteLocalRef (native_lockId);
				JNIEnv.DeleteLocalRef (native_records);
				// Keeps the managed list reachable until the Java call has returned, so its Java
				// peer cannot be collected while the call still uses it.
				global::System.GC.KeepAlive (records);
			}
		}

	}
}
