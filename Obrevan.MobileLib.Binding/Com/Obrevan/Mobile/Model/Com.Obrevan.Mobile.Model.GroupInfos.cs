/*
 * Wraps a Java container of GroupInfo objects. It can be built from a GroupInfo array, read back
 * through getGroupInfos, and have its GrpInfos field read or replaced directly over JNI. Field
 * access, method calls and construction all go through the shared _members table. The n_/handler
 * pair lets Java reach a C# override of GetGroupInfos in a managed subclass. Arrays cross the
 * boundary as new Java arrays built from the elements' Java handles.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Obrevan.Mobile.Model {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.obrevan.mobile.model']/class[@name='GroupInfos']"
	[global::Android.Runtime.Register ("com/obrevan/mobile/model/GroupInfos", DoNotGenerateAcw=true)]
	public class GroupInfos : global::Java.Lang.Object {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.obrevan.mobile.model']/class[@name='GroupInfos']/field[@name='GrpInfos']"
		[Register ("GrpInfos")]
		public global::System.Collections.Generic.IList<global::Com.Obrevan.Mobile.Model.GroupInfo>? GrpInfos {
			// Reads the Java field itself rather than calling getGroupInfos, so a subclass
			// override of GetGroupInfos does not change what this returns.
			get {
				const string __id = "GrpInfos.[Lcom/obrevan/mobile/model/GroupInfo;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Android.Runtime.JavaArray<global::Com.Obrevan.Mobile.Model.GroupInfo>.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "GrpInfos.[Lcom/obrevan/mobile/model/GroupInfo;";
				// Builds a local Java array reference from the list. Once SetValue stores it in
				// the field, the field holds its own reference, so the local one is freed in
				// finally even if SetValue throws.
				IntPtr native_value = JavaArray<global::Com.Obrevan.Mobile.Model.GroupInfo>.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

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
		/// Wraps an existing Java GroupInfos, as GetObject&lt;GroupInfos&gt; does in
		/// n_GetGroupInfos.
		/// </summary>
		protected GroupInfos (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.obrevan.mobile.model']/class[@name='GroupInfos']/constructor[@name='GroupInfos' and count(parameter)=1 and parameter[1][@type='com.obrevan.mobile.model.GroupInfo[]']]"
		[Register (".ctor", "([Lcom/obrevan/mobile/model/GroupInfo;)V", "")]
		public unsafe GroupInfos (global::Com.Obrevan.Mobile.Model.GroupInfo[] groupInfos) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A peer is already attached, so no second Java instance is created.
			if (Handle != IntPtr.Zero)
				return;

			// A new Java GroupInfo[] is built from the managed elements' handles and passed as the
			// single constructor argument.
			IntPtr native_groupInfos = JNIEnv.NewArray (groupInfos);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_groupInfos);
				// The handle is bound between allocation and the Java constructor call, the same
				// order the GroupInfo constructor uses, so callbacks during construction find this
				// peer.
				var __r = _members.InstanceMethods.StartCreateInstance ("([Lcom/obrevan/mobile/model/GroupInfo;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("([Lcom/obrevan/mobile/model/GroupInfo;)V", this, __args);
			} finally {
				if (groupInfos != null) {
					if (groupInfos != null) {
						// Copies the Java array's elements back into groupInfos after
						// construction, then releases the local array reference.
						JNIEnv.CopyArray (native_groupInfos, groupInfos);
						JNIEnv.DeleteLocalRef (native_groupInfos);
					}
				}
				// Keeps the managed array and its wrappers reachable until the JNI calls are done.
				GC.KeepAlive (groupInfos);
			}
		}

		/// <summary>
		/// Delegate created on first request for the getGroupInfos callback registered through
		/// GetGetGroupInfosHandler.
		/// </summary>
		static Delegate? cb_getGroupInfos;
#pragma warning disable 0169
		static Delegate GetGetGroupInfosHandler ()
		{
			if (cb_getGroupInfos == null)
				cb_getGroupInfos = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetGroupInfos);
			return cb_getGroupInfos;
		}

		static IntPtr n_GetGroupInfos (IntPtr jnienv, IntPtr native__this)
		{
			// Converts the managed array returned by the C# GetGroupInfos into a new Java array
			// for the Java caller.
			return JNIEnv.NewArray (Java.Lang.Object.GetObject<GroupInfos> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.GetGroupInfos ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.obrevan.mobile.model']/class[@name='GroupInfos']/method[@name='getGroupInfos' and count(parameter)=0]"
		[Register ("getGroupInfos", "()[Lcom/obrevan/mobile/model/GroupInfo;", "GetGetGroupInfosHandler")]
		public virtual unsafe global::Com.Obrevan.Mobile.Model.GroupInfo[] GetGroupInfos ()
		{
			const string __id = "getGroupInfos.()[Lcom/obrevan/mobile/model/GroupInfo;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// The returned Java array is read into a GroupInfo[] of wrappers, and its local
			// reference is released.
			return (global::Com.Obrevan.Mobile.Model.GroupInfo[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Obrevan.Mobile.Model.GroupInfo));
		}

		/// <summary>
		/// Member table for the GroupInfos Java class, serving the field accessors as well as the
		/// constructor and method calls.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/obrevan/mobile/model/GroupInfos", typeof (GroupInfos));
	}
}
