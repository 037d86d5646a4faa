/*
 * Wraps a Java object that carries a byte-array id, a nullable Long serial number and a nullable
 * Integer sequence number, and exposes it to C# as a Java.Lang.Object peer that also implements
 * Java serialization. The public constructor builds the Java instance through JNI and binds it to
 * this managed object. The protected constructor wraps a Java instance that already exists. Each
 * getter calls its Java method through a "name.signature" key that _members resolves and caches.
 * For each getter, the cb_ field, Get…Handler method and n_ method let Java reach a C# override of
 * that getter in a managed subclass.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Obrevan.Mobile.Model {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.obrevan.mobile.model']/class[@name='GroupInfo']"
	[global::Android.Runtime.Register ("com/obrevan/mobile/model/GroupInfo", DoNotGenerateAcw=true)]
	public class GroupInfo : global::Java.Lang.Object, global::Java.IO.ISerializable {
		/// <summary>
		/// JNI class handle of the bound Java type, read from the shared _members table. The new
		/// modifier hides the base class member of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base Java.Lang.Object this class's member table, so inherited JNI calls
		/// resolve against the GroupInfo Java class.
		/// </summary>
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
		/// Used when a Java GroupInfo already exists, as in the GetObject&lt;GroupInfo&gt; calls
		/// below. transfer says whether this wrapper takes over the incoming reference and later
		/// frees it.
		/// </summary>
		protected GroupInfo (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.obrevan.mobile.model']/class[@name='GroupInfo']/constructor[@name='GroupInfo' and count(parameter)=3 and parameter[1][@type='byte[]'] and parameter[2][@type='java.lang.Long'] and parameter[3][@type='java.lang.Integer']]"
		[Register (".ctor", "([BLjava/lang/Long;Ljava/lang/Integer;)V", "")]
		public unsafe GroupInfo (byte[] id, global::Java.Lang.Long? rclSerialNo, global::Java.Lang.Integer? membershipSequenceNo) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java peer is already attached, for instance when Java
			// created the object and is activating this managed side. Creating a second Java
			// instance is therefore skipped.
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_id = JNIEnv.NewArray (id);
			try {
				// One slot per Java parameter, in signature order: byte[], Long, Integer. A null
				// Long or Integer is passed as a zero handle, which Java receives as null.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_id);
				__args [1] = new JniArgumentValue (rclSerialNo == null ? IntPtr.Zero : ((global::Java.Lang.Object) rclSerialNo).Handle);
				__args [2] = new JniArgumentValue (membershipSequenceNo == null ? IntPtr.Zero : ((global::Java.Lang.Object) membershipSequenceNo).Handle);
				// StartCreateInstance allocates the Java object for GetType(), and SetHandle binds
				// it to this wrapper. Only then does FinishCreateInstance run the Java
				// constructor, so any callback during construction already finds this peer.
				var __r = _members.InstanceMethods.StartCreateInstance ("([BLjava/lang/Long;Ljava/lang/Integer;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("([BLjava/lang/Long;Ljava/lang/Integer;)V", this, __args);
			} finally {
				if (id != null) {
					if (id != null) {
						// Copies the Java array's contents back into id, so changes the Java
						// constructor made to its array reach the caller's bytes. The local array
						// reference is then dropped.
						JNIEnv.CopyArray (native_id, id);
						JNIEnv.DeleteLocalRef (native_id);
					}
				}
				// Keeps the managed arguments reachable until the JNI calls have finished, so
				// their Java handles are not released mid-call.
				GC.KeepAlive (id);
				GC.KeepAlive (rclSerialNo);
				GC.KeepAlive (membershipSequenceNo);
			}
		}

		/// <summary>
		/// Delegate cached on first request by GetGetMembershipSequenceNoHandler, the handler named
		/// in the Register attribute on the getter below.
		/// </summary>
		static Delegate? cb_getMembershipSequenceNo;
#pragma warning disable 0169
		static Delegate GetGetMembershipSequenceNoHandler ()
		{
			if (cb_getMembershipSequenceNo == null)
				cb_getMembershipSequenceNo = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMembershipSequenceNo);
			return cb_getMembershipSequenceNo;
		}

		/// <summary>
		/// Entry point used when Java calls getMembershipSequenceNo on a managed subclass. It finds
		/// the existing C# peer without taking ownership of native__this, reads the virtual
		/// property so an override supplies the value, and returns a new local reference for Java.
		/// </summary>
		static IntPtr n_GetMembershipSequenceNo (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<GroupInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.MembershipSequenceNo);
		}
#pragma warning restore 0169

		public virtual unsafe global::Java.Lang.Integer? MembershipSequenceNo {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.obrevan.mobile.model']/class[@name='GroupInfo']/method[@name='getMembershipSequenceNo' and count(parameter)=0]"
			[Register ("getMembershipSequenceNo", "()Ljava/lang/Integer;", "GetGetMembershipSequenceNoHandler")]
			get {
				const string __id = "getMembershipSequenceNo.()Ljava/lang/Integer;";
				// For a plain GroupInfo this is a normal virtual Java call. For a managed subclass
				// the call is made non-virtually on GroupInfo, so it reaches the Java
				// implementation instead of looping back into a C# override.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The wrapper takes ownership of the returned local reference; a null Java result
				// comes back as null.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same callback pattern as MembershipSequenceNo, here for getRclSerialNo.
		/// </summary>
		static Delegate? cb_getRclSerialNo;
#pragma warning disable 0169
		static Delegate GetGetRclSerialNoHandler ()
		{
			if (cb_getRclSerialNo == null)
				cb_getRclSerialNo = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRclSerialNo);
			return cb_getRclSerialNo;
		}

		static IntPtr n_GetRclSerialNo (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<GroupInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.RclSerialNo);
		}
#pragma warning restore 0169

		public virtual unsafe global::Java.Lang.Long? RclSerialNo {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.obrevan.mobile.model']/class[@name='GroupInfo']/method[@name='getRclSerialNo' and count(parameter)=0]"
			[Register ("getRclSerialNo", "()Ljava/lang/Long;", "GetGetRclSerialNoHandler")]
			get {
				const string __id = "getRclSerialNo.()Ljava/lang/Long;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getId;
#pragma warning disable 0169
		static Delegate GetGetIdHandler ()
		{
			if (cb_getId == null)
				cb_getId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetId);
			return cb_getId;
		}

		static IntPtr n_GetId (IntPtr jnienv, IntPtr native__this)
		{
			// Unlike the object getters, the byte[] produced by the C# GetId is turned into a new
			// Java array for the Java caller.
			return JNIEnv.NewArray (Java.Lang.Object.GetObject<GroupInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.GetId ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.obrevan.mobile.model']/class[@name='GroupInfo']/method[@name='getId' and count(parameter)=0]"
		[Register ("getId", "()[B", "GetGetIdHandler")]
		public virtual unsafe byte[] GetId ()
		{
			const string __id = "getId.()[B";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Reads the returned Java array into a managed byte[] and releases the array's local
			// reference.
			return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		/// <summary>
		/// The one per-class table holding the JNI class name and caching the method IDs looked up
		/// by the "name.signature" strings above. Every member of this class goes through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/obrevan/mobile/model/GroupInfo", typeof (GroupInfo));
	}
}
