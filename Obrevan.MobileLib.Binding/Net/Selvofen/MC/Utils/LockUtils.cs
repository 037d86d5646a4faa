/*
 * Gives .NET code access to static Java helpers that turn lock connection, command and state
 * objects into lock states, a battery warning level, an analytics map or trace attributes. A
 * no-argument constructor creates a Java instance, but every other member is static and reaches
 * Java through the shared _members cache with a "name.signature" key. Each call writes its
 * arguments into a stack buffer in the Java signature's order and sends null objects as
 * IntPtr.Zero. When a call takes a command name, it creates a Java string for it and deletes that
 * string afterwards. Managed peers are kept alive with GC.KeepAlive until the Java call returns.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Com.Obrevan.Mobile.Model;
using Com.Obrevan.Mobile.Tlcp;
using Java.Util;
using Net.Selvofen.MC.Diagnostics;
using Net.Selvofen.MC.Tlcp.Manager;
using Net.Selvofen.MC.Tlcp.Model;

namespace Net.Selvofen.MC.Utils
{
	// Metadata.xml XPath class reference: path="/api/package[@name='net.selvofen.mc.utils']/class[@name='LockUtils']"
	[global::Android.Runtime.Register ("net/selvofen/mc/utils/LockUtils", DoNotGenerateAcw=true)]
	public class LockUtils : global::Java.Lang.Object {

		/// <summary>
		/// JNI class handle from the same cache, for code that needs the raw Java class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// The base Java.Lang.Object routes its own member lookups through this type's cache.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Java class handle reported to the base class for this type, paired with ThresholdType
		/// below.
		/// </summary>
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
		/// Wraps an existing Java reference; protected, so only derived types call it directly, and
		/// transfer decides whether the peer takes ownership.
		/// </summary>
		protected LockUtils (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Per-type cache created from the JNI name and the managed type; static initialization
		/// makes it available before any member here reads it.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("net/selvofen/mc/utils/LockUtils", typeof (LockUtils));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='net.selvofen.mc.utils']/class[@name='LockUtils']/constructor[@name='LockUtils' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe LockUtils () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when the base constructor already bound a Java object, so no second
			// instance is made.
			if (Handle != IntPtr.Zero)
				return;

			// GetType() passes the runtime type, so a subclass supplies its own managed type
			// rather than LockUtils.
			var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The handle must be bound before FinishCreateInstance, which completes construction
			// on this object.
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.utils']/class[@name='LockUtils']/method[@name='createLockInteractionAnalyticsBundle' and count(parameter)=6 and parameter[1][@type='com.obrevan.mobile.tlcp.TlcpConnection'] and parameter[2][@type='com.obrevan.mobile.model.CommandResult'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='net.selvofen.mc.tlcp.model.PublicState'] and parameter[5][@type='com.obrevan.mobile.model.LockType'] and parameter[6][@type='boolean']]"
		[Register ("createLockInteractionAnalyticsBundle", "(Lcom/obrevan/mobile/tlcp/TlcpConnection;Lcom/obrevan/mobile/model/CommandResult;Ljava/lang/String;Lnet/selvofen/mc/tlcp/model/PublicState;Lcom/obrevan/mobile/model/LockType;Z)Ljava/util/Map;", "")]
		public static unsafe global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object?>? CreateLockInteractionAnalyticsBundle (global::Com.Obrevan.Mobile.Tlcp.TlcpConnection? @lock, global::Com.Obrevan.Mobile.Model.CommandResult? commandResult, string? commandName, global::Net.Selvofen.MC.Tlcp.Model.PublicState? publicState, global::Com.Obrevan.Mobile.Model.LockType? lockType, bool inLockScreen)
		{
			// Six parameters ending in Z, the Java boolean, with java.util.Map as the return type.
			const string __id = "createLockInteractionAnalyticsBundle.(Lcom/obrevan/mobile/tlcp/TlcpConnection;Lcom/obrevan/mobile/model/CommandResult;Ljava/lang/String;Lnet/selvofen/mc/tlcp/model/PublicState;Lcom/obrevan/mobile/model/LockType;Z)Ljava/util/Map;";
			// Java copy of commandName; this method owns the local reference and deletes it in the
			// finally block.
			var native_commandName = global::Android.Runtime.JNIEnv.NewString (commandName);
			try {
				// One slot per Java parameter; the slot order must match the signature, or Java
				// receives mismatched arguments.
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				// Written @lock because lock is a C# keyword; a null value is sent as IntPtr.Zero,
				// a Java null.
				__args [0] = new JniArgumentValue ((object?) @lock == null ? IntPtr.Zero : ((global::Java.Lang.Object) @lock).Handle);
				__args [1] = new JniArgumentValue ((object?) commandResult == null ? IntPtr.Zero : ((global::Java.Lang.Object) commandResult).Handle);
				__args [2] = new JniArgumentValue (native_commandName);
				__args [3] = new JniArgumentValue ((object?) publicState == null ? IntPtr.Zero : ((global::Java.Lang.Object) publicState).Handle);
				__args [4] = new JniArgumentValue ((object?) lockType == null ? IntPtr.Zero : ((global::Java.Lang.Object) lockType).Handle);
				// The bool is passed by value, so there is no reference to release for it.
				__args [5] = new JniArgumentValue (inLockScreen);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Wraps the returned Java Map as a string-keyed IDictionary, taking over the local
				// reference.
				return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deletes the Java string even if the call throws; the KeepAlive calls after it
				// hold each peer until here, so every handle read into the buffer stays valid
				// during the call.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_commandName);
				global::System.GC.KeepAlive (@lock);
				global::System.GC.KeepAlive (commandResult);
				global::System.GC.KeepAlive (publicState);
				global::System.GC.KeepAlive (lockType);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.utils']/class[@name='LockUtils']/method[@name='getBatteryWarnLevel' and count(parameter)=1 and parameter[1][@type='net.selvofen.mc.tlcp.model.PublicState']]"
		[Register ("getBatteryWarnLevel", "(Lnet/selvofen/mc/tlcp/model/PublicState;)Ljava/lang/Integer;", "")]
		public static unsafe global::Java.Lang.Integer? GetBatteryWarnLevel (global::Net.Selvofen.MC.Tlcp.Model.PublicState? publicState)
		{
			// The Java method returns a boxed java.lang.Integer, so the result is an Integer peer
			// and may be null rather than a plain int.
			const string __id = "getBatteryWarnLevel.(Lnet/selvofen/mc/tlcp/model/PublicState;)Ljava/lang/Integer;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((object?) publicState == null ? IntPtr.Zero : ((global::Java.Lang.Object) publicState).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Wraps the returned handle in an Integer peer and takes over the local reference.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (publicState);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.utils']/class[@name='LockUtils']/method[@name='getLockState' and count(parameter)=1 and parameter[1][@type='com.obrevan.mobile.model.PublicStateInfo']]"
		[Register ("getLockState", "(Lcom/obrevan/mobile/model/PublicStateInfo;)Lcom/obrevan/mobile/model/LockState;", "")]
		public static unsafe global::Com.Obrevan.Mobile.Model.LockState? GetLockState (global::Com.Obrevan.Mobile.Model.PublicStateInfo? publicStateInfo)
		{
			// First of four getLockState overloads: PublicStateInfo or Session, each with or
			// without GroupInfos. The signature in __id picks the matching Java overload.
			const string __id = "getLockState.(Lcom/obrevan/mobile/model/PublicStateInfo;)Lcom/obrevan/mobile/model/LockState;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((object?) publicStateInfo == null ? IntPtr.Zero : ((global::Java.Lang.Object) publicStateInfo).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Wraps the returned LockState reference in a managed peer.
				return global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Model.LockState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (publicStateInfo);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.utils']/class[@name='LockUtils']/method[@name='getLockState' and count(parameter)=2 and parameter[1][@type='com.obrevan.mobile.model.PublicStateInfo'] and parameter[2][@type='com.obrevan.mobile.model.GroupInfos']]"
		[Register ("getLockState", "(Lcom/obrevan/mobile/model/PublicStateInfo;Lcom/obrevan/mobile/model/GroupInfos;)Lcom/obrevan/mobile/model/LockState;", "")]
		public static unsafe global::Com.Obrevan.Mobile.Model.LockState? GetLockState (global::Com.Obrevan.Mobile.Model.PublicStateInfo? publicStateInfo, global::Com.Obrevan.Mobile.Model.GroupInfos? groupInfos)
		{
			// Two-argument form; GroupInfos goes in the second slot, and a null value is sent as
			// Java null.
			const string __id = "getLockState.(Lcom/obrevan/mobile/model/PublicStateInfo;Lcom/obrevan/mobile/model/GroupInfos;)Lcom/obrevan/mobile/model/LockState;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((object?) publicStateInfo == null ? IntPtr.Zero : ((global::Java.Lang.Object) publicStateInfo).Handle);
				__args [1] = new JniArgumentValue ((object?) groupInfos == null ? IntPtr.Zero : ((global::Java.Lang.Object) groupInfos).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Model.LockState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Both peers are kept alive because both handles were placed in the buffer.
				global::System.GC.KeepAlive (publicStateInfo);
				global::System.GC.KeepAlive (groupInfos);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.utils']/class[@name='LockUtils']/method[@name='getLockState' and count(parameter)=1 and parameter[1][@type='net.selvofen.mc.tlcp.manager.Session']]"
		[Register ("getLockState", "(Lnet/selvofen/mc/tlcp/manager/Session;)Lcom/obrevan/mobile/model/LockState;", "")]
		public static unsafe global::Com.Obrevan.Mobile.Model.LockState? GetLockState (global::Net.Selvofen.MC.Tlcp.Manager.Session? session)
		{
			// Session-based form with a single argument; otherwise the same steps as the
			// PublicStateInfo form.
			const string __id = "getLockState.(Lnet/selvofen/mc/tlcp/manager/Session;)Lcom/obrevan/mobile/model/LockState;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((object?) session == null ? IntPtr.Zero : ((global::Java.Lang.Object) session).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Model.LockState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (session);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.utils']/class[@name='LockUtils']/method[@name='getLockState' and count(parameter)=2 and parameter[1][@type='net.selvofen.mc.tlcp.manager.Session'] and parameter[2][@type='com.obrevan.mobile.model.GroupInfos']]"
		[Register ("getLockState", "(Lnet/selvofen/mc/tlcp/manager/Session;Lcom/obrevan/mobile/model/GroupInfos;)Lcom/obrevan/mobile/model/LockState;", "")]
		public static unsafe global::Com.Obrevan.Mobile.Model.LockState? GetLockState (global::Net.Selvofen.MC.Tlcp.Manager.Session? session, global::Com.Obrevan.Mobile.Model.GroupInfos? groupInfos)
		{
			// Session plus GroupInfos, in the order the JNI signature lists them.
			const string __id = "getLockState.(Lnet/selvofen/mc/tlcp/manager/Session;Lcom/obrevan/mobile/model/GroupInfos;)Lcom/obrevan/mobile/model/LockState;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((object?) session == null ? IntPtr.Zero : ((global::Java.Lang.Object) session).Handle);
				__args [1] = new JniArgumentValue ((object?) groupInfos == null ? IntPtr.Zero : ((global::Java.Lang.Object) groupInfos).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Model.LockState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (session);
				global::System.GC.KeepAlive (groupInfos);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.utils']/class[@name='LockUtils']/method[@name='putAttributesToLockInteractionTrace' and count(parameter)=7 and parameter[1][@type='net.selvofen.mc.diagnostics.Trace'] and parameter[2][@type='com.obrevan.mobile.tlcp.TlcpConnection'] and parameter[3][@type='com.obrevan.mobile.model.CommandResult'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='net.selvofen.mc.tlcp.model.PublicState'] and parameter[6][@type='com.obrevan.mobile.model.LockType'] and parameter[7][@type='boolean']]"
		[Register ("putAttributesToLockInteractionTrace", "(Lnet/selvofen/mc/diagnostics/Trace;Lcom/obrevan/mobile/tlcp/TlcpConnection;Lcom/obrevan/mobile/model/CommandResult;Ljava/lang/String;Lnet/selvofen/mc/tlcp/model/PublicState;Lcom/obrevan/mobile/model/LockType;Z)V", "")]
		public static unsafe void PutAttributesToLockInteractionTrace (global::Net.Selvofen.MC.Diagnostics.ITrace? trace, global::Com.Obrevan.Mobile.Tlcp.TlcpConnection? @lock, global::Com.Obrevan.Mobile.Model.CommandResult? commandResult, string? commandName, global::Net.Selvofen.MC.Tlcp.Model.PublicState? publicState, global::Com.Obrevan.Mobile.Model.LockType? lockType, bool inLockScreen)
		{
			// Seven parameters with the Trace Java type first, and a void (V) return.
			const string __id = "putAttributesToLockInteractionTrace.(Lnet/selvofen/mc/diagnostics/Trace;Lcom/obrevan/mobile/tlcp/TlcpConnection;Lcom/obrevan/mobile/model/CommandResult;Ljava/lang/String;Lnet/selvofen/mc/tlcp/model/PublicState;Lcom/obrevan/mobile/model/LockType;Z)V";
			var native_commandName = global::Android.Runtime.JNIEnv.NewString (commandName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [7];
				// trace is an interface type, so any non-null value must be a Java.Lang.Object for
				// this cast; another implementation throws InvalidCastException here.
				__args [0] = new JniArgumentValue ((object?) trace == null ? IntPtr.Zero : ((global::Java.Lang.Object) trace).Handle);
				__args [1] = new JniArgumentValue ((object?) @lock == null ? IntPtr.Zero : ((global::Java.Lang.Object) @lock).Handle);
				__args [2] = new JniArgumentValue ((object?) commandResult == null ? IntPtr.Zero : ((global::Java.Lang.Object) commandResult).Handle);
				// The command name now sits in slot 3, one later than in
				// CreateLockInteractionAnalyticsBundle, because trace occupies slot 0.
				__args [3] = new JniArgumentValue (native_commandName);
				__args [4] = new JniArgumentValue ((object?) publicState == null ? IntPtr.Zero : ((global::Java.Lang.Object) publicState).Handle);
				__args [5] = new JniArgumentValue ((object?) lockType == null ? IntPtr.Zero : ((global::Java.Lang.Object) lockType).Handle);
				__args [6] = new JniArgumentValue (inLockScreen);
				// Void call; nothing is returned or converted, so only the cleanup below follows.
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// Releases the command name string on success or exception.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_commandName);
				// trace is held like the other peers until the Java call has returned.
				global::System.GC.KeepAlive (trace);
				global::System.GC.KeepAlive (@lock);
				global::System.GC.KeepAlive (commandResult);
				global::System.GC.KeepAlive (publicState);
				global::System.GC.KeepAlive (lockType);
			}
		}
	}
}
