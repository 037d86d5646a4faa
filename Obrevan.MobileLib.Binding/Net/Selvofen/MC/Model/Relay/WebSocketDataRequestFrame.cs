/*
 * Wraps a Java frame object so C# can read and write its connection sequence number and three byte
 * arrays (Data, K0 and ResponseDigest). It does this by calling the Java getters and setters
 * through _members, using ids made of the method name and JNI signature. Calls also run the other
 * way: for each Java method, a cached delegate built on first use routes a Java-side call to a
 * static n_ method. That method finds the managed wrapper and calls the virtual C# member, so a
 * managed subclass's override runs. Byte arrays are copied between Java and managed memory rather
 * than shared, and each setter copies the array back after the call.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Android.Runtime;
using Java.Interop;

namespace Net.Selvofen.MC.Model.Relay {
	// Metadata.xml XPath class reference: path="/api/package[@name='net.selvofen.mc.model.relay']/class[@name='WebSocketDataRequestFrame']"
	[global::Android.Runtime.Register ("net/selvofen/mc/model/relay/WebSocketDataRequestFrame", DoNotGenerateAcw=true)]
	public class WebSocketDataRequestFrame : global::Net.Selvofen.MC.Model.Relay.WebSocketRequestFrame {
		/// <summary>
		/// Callback delegate caches, each null until its Get...Handler builds it on first request
		/// and reused for every later request.
		/// </summary>
		static Delegate cb_getConnSeq;
		static Delegate cb_setConnSeq_I;
		static Delegate cb_getData;
		static Delegate cb_getK0;
		static Delegate cb_getResponseDigest;
		static Delegate cb_setData_arrayB;
		static Delegate cb_setK0_arrayB;
		static Delegate cb_setResponseDigest_arrayB;
		/// <summary>
		/// JNI handle of the Java class this wrapper maps to, read from _members; it hides the base
		/// class's class_ref so lookups through this type resolve to this Java class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns this class's _members, so shared base-class plumbing resolves method ids against
		/// this Java class and not the base frame class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Java class handle that the runtime pairs with ThresholdType when deciding how to
		/// dispatch calls on an instance.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type that goes with ThresholdClass; both come from the same _members, so they
		/// always describe the same class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object instead of creating one; transfer says whether the wrapper
		/// takes over the given reference or leaves it with the caller.
		/// </summary>
		protected WebSocketDataRequestFrame (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='net.selvofen.mc.model.relay']/class[@name='WebSocketDataRequestFrame']/constructor[@name='WebSocketDataRequestFrame' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe WebSocketDataRequestFrame () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java peer is already attached, and creating another would
			// bind two Java objects to one wrapper.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// GetType() passes the runtime type, so a managed subclass gets a Java object of
				// its own registered class. The handle is set before FinishCreateInstance runs the
				// Java constructor, so the wrapper is bound to the object before that call
				// completes.
				JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Named in the Register attribute on the ConnSeq getter; the runtime asks for it when
		/// Java-side calls to getConnSeq must be routed to managed code.
		/// </summary>
		static Delegate GetGetConnSeqHandler ()
		{
			if (cb_getConnSeq == null)
				cb_getConnSeq = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetConnSeq);
			return cb_getConnSeq;
		}

		/// <summary>
		/// Java-to-managed entry for getConnSeq. DoNotTransfer leaves the this reference owned by
		/// the Java caller, and reading ConnSeq dispatches to any managed override.
		/// </summary>
		static int n_GetConnSeq (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Selvofen.MC.Model.Relay.WebSocketDataRequestFrame __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.Relay.WebSocketDataRequestFrame> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ConnSeq;
		}

		static Delegate GetSetConnSeq_IHandler ()
		{
			if (cb_setConnSeq_I == null)
				cb_setConnSeq_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetConnSeq_I);
			return cb_setConnSeq_I;
		}

		/// <summary>
		/// Java-to-managed entry for setConnSeq; the int arrives by value, so nothing needs copying
		/// back.
		/// </summary>
		static void n_SetConnSeq_I (IntPtr jnienv, IntPtr native__this, int connSeq)
		{
			global::Net.Selvofen.MC.Model.Relay.WebSocketDataRequestFrame __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.Relay.WebSocketDataRequestFrame> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ConnSeq = connSeq;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.model.relay']/class[@name='WebSocketDataRequestFrame']/method[@name='getConnSeq' and count(parameter)=0]"
		public virtual unsafe int ConnSeq {
			// Virtual JNI call by id "getConnSeq.()I": no arguments, int result. A Java subclass's
			// override of getConnSeq is honoured.
			[Register ("getConnSeq", "()I", "GetGetConnSeqHandler")]
			get {
				const string __id = "getConnSeq.()I";
			
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setConnSeq", "(I)V", "GetSetConnSeq_IHandler")]
			set {
				const string __id = "setConnSeq.(I)V";
				try {
					// One argument slot on the stack, valid only for the duration of the call
					// below.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		static Delegate GetGetDataHandler ()
		{
			if (cb_getData == null)
				cb_getData = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetData);
			return cb_getData;
		}

		/// <summary>
		/// Returns a new Java array built from the managed result, so Java receives a copy and not
		/// the managed buffer.
		/// </summary>
		static IntPtr n_GetData (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Selvofen.MC.Model.Relay.WebSocketDataRequestFrame __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.Relay.WebSocketDataRequestFrame> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewArray (__this.GetData ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.model.relay']/class[@name='WebSocketDataRequestFrame']/method[@name='getData' and count(parameter)=0]"
		[Register ("getData", "()[B", "GetGetDataHandler")]
		public virtual unsafe byte[] GetData ()
		{
			const string __id = "getData.()[B";
		
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetArray copies the Java byte[] into a new managed array and releases the local
				// reference, so changes to the result don't reach the Java object.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		static Delegate GetGetK0Handler ()
		{
			if (cb_getK0 == null)
				cb_getK0 = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetK0);
			return cb_getK0;
		}

		static IntPtr n_GetK0 (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Selvofen.MC.Model.Relay.WebSocketDataRequestFrame __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.Relay.WebSocketDataRequestFrame> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewArray (__this.GetK0 ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.model.relay']/class[@name='WebSocketDataRequestFrame']/method[@name='getK0' and count(parameter)=0]"
		[Register ("getK0", "()[B", "GetGetK0Handler")]
		public virtual unsafe byte[] GetK0 ()
		{
			const string __id = "getK0.()[B";
		
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Same copy-out as GetData: the caller gets its own managed array each call.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		static Delegate GetGetResponseDigestHandler ()
		{
			if (cb_getResponseDigest == null)
				cb_getResponseDigest = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetResponseDigest);
			return cb_getResponseDigest;
		}

		static IntPtr n_GetResponseDigest (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Selvofen.MC.Model.Relay.WebSocketDataRequestFrame __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.Relay.WebSocketDataRequestFrame> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewArray (__this.GetResponseDigest ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.model.relay']/class[@name='WebSocketDataRequestFrame']/method[@name='getResponseDigest' and count(parameter)=0]"
		[Register ("getResponseDigest", "()[B", "GetGetResponseDigestHandler")]
		public virtual unsafe byte[] GetResponseDigest ()
		{
			const string __id = "getResponseDigest.()[B";
		
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Each call yields a separate managed copy; compare contents, not references.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		static Delegate GetSetData_arrayBHandler ()
		{
			if (cb_setData_arrayB == null)
				cb_setData_arrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetData_arrayB);
			return cb_setData_arrayB;
		}

		/// <summary>
		/// Copies the Java array into a managed array, lets SetData (or an override) see it, then
		/// writes the managed contents back into the Java array. Changes made by the override
		/// therefore reach the Java caller. A null Java array skips the write-back.
		/// </summary>
		static void n_SetData_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_data)
		{
			global::Net.Selvofen.MC.Model.Relay.WebSocketDataRequestFrame __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.Relay.WebSocketDataRequestFrame> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var data = (byte[]?) JNIEnv.GetArray (native_data, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SetData (data!);
			if (data != null)
				JNIEnv.CopyArray (data!, native_data);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.model.relay']/class[@name='WebSocketDataRequestFrame']/method[@name='setData' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("setData", "([B)V", "GetSetData_arrayBHandler")]
		public virtual unsafe void SetData (byte[] data)
		{
			const string __id = "setData.([B)V";
			// NewArray makes a Java copy of data; the Java setter sees that copy, not the managed
			// array.
			IntPtr native_data = JNIEnv.NewArray (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_data);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// After the call, the Java array's contents are copied back into data so Java-side
				// edits during setData show up for the caller. Only then is the local reference
				// freed; both steps run only for a non-null data.
				if (data != null) {
					JNIEnv.CopyArray (native_data, data);
					JNIEnv.DeleteLocalRef (native_data);
				}
				// Keeps data reachable until the Java call and copy-back are done.
				GC.KeepAlive (data);
			}
		}

		static Delegate GetSetK0_arrayBHandler ()
		{
			if (cb_setK0_arrayB == null)
				cb_setK0_arrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetK0_arrayB);
			return cb_setK0_arrayB;
		}

		/// <summary>
		/// Same round trip as n_SetData_arrayB, for k0.
		/// </summary>
		static void n_SetK0_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_k0)
		{
			global::Net.Selvofen.MC.Model.Relay.WebSocketDataRequestFrame __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.Relay.WebSocketDataRequestFrame> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var k0 = (byte[]?) JNIEnv.GetArray (native_k0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SetK0 (k0!);
			if (k0 != null)
				JNIEnv.CopyArray (k0!, native_k0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.model.relay']/class[@name='WebSocketDataRequestFrame']/method[@name='setK0' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("setK0", "([B)V", "GetSetK0_arrayBHandler")]
		public virtual unsafe void SetK0 (byte[] k0)
		{
			const string __id = "setK0.([B)V";
			// Same copy-in, call, copy-back and release sequence as SetData.
			IntPtr native_k0 = JNIEnv.NewArray (k0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_k0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				if (k0 != null) {
					JNIEnv.CopyArray (native_k0, k0);
					JNIEnv.DeleteLocalRef (native_k0);
				}
				GC.KeepAlive (k0);
			}
		}

		static Delegate GetSetResponseDigest_arrayBHandler ()
		{
			if (cb_setResponseDigest_arrayB == null)
				cb_setResponseDigest_arrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetResponseDigest_arrayB);
			return cb_setResponseDigest_arrayB;
		}

		/// <summary>
		/// Same round trip as n_SetData_arrayB, for responseDigest.
		/// </summary>
		static void n_SetResponseDigest_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_responseDigest)
		{
			global::Net.Selvofen.MC.Model.Relay.WebSocketDataRequestFrame __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.Relay.WebSocketDataRequestFrame> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var responseDigest = (byte[]?) JNIEnv.GetArray (native_responseDigest, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SetResponseDigest (responseDigest!);
			if (responseDigest != null)
				JNIEnv.CopyArray (responseDigest!, native_responseDigest);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.model.relay']/class[@name='WebSocketDataRequestFrame']/method[@name='setResponseDigest' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("setResponseDigest", "([B)V", "GetSetResponseDigest_arrayBHandler")]
		public virtual unsafe void SetResponseDigest (byte[] responseDigest)
		{
			const string __id = "setResponseDigest.([B)V";
			// As in SetData: a Java copy is passed, copied back into responseDigest afterwards,
			// then released.
			IntPtr native_responseDigest = JNIEnv.NewArray (responseDigest);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_responseDigest);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				if (responseDigest != null) {
					JNIEnv.CopyArray (native_responseDigest, responseDigest);
					JNIEnv.DeleteLocalRef (native_responseDigest);
				}
				GC.KeepAlive (responseDigest);
			}
		}

		/// <summary>
		/// Method table for the Java class named here; every id above is resolved through it.
		/// Because it is static, one table serves all instances.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("net/selvofen/mc/model/relay/WebSocketDataRequestFrame", typeof (WebSocketDataRequestFrame));
	}
}
