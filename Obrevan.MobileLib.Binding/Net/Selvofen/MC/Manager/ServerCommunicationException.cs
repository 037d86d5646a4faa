/*
 * Wraps the Java ServerCommunicationException, an IOException subtype, so managed code can throw
 * it and catch it as a Java.IO.IOException. Each public constructor mirrors one Java constructor.
 * It does nothing when a Java peer is already attached; otherwise it converts its arguments to JNI
 * values, creates the Java object, binds that reference to this wrapper and then completes
 * construction. The four constructors differ only in signature string and arguments: none, a
 * message, a message plus a cause, or a cause alone.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Net.Selvofen.MC.Manager
{
	// Metadata.xml XPath class reference: path="/api/package[@name='net.selvofen.mc.manager']/class[@name='ServerCommunicationException']"
	[global::Android.Runtime.Register ("net/selvofen/mc/manager/ServerCommunicationException", DoNotGenerateAcw = true)]
	public class ServerCommunicationException : global::Java.IO.IOException {

		/// <summary>
		/// Peer members for this exception class, used by every constructor to look up the Java
		/// constructor from its signature string.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/selvofen/mc/manager/ServerCommunicationException", typeof (ServerCommunicationException));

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

		/// <summary>
		/// Runtime path for wrapping a Java exception object that already exists, rather than
		/// creating a new one.
		/// </summary>
		protected ServerCommunicationException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='net.selvofen.mc.manager']/class[@name='ServerCommunicationException']/constructor[@name='ServerCommunicationException' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe ServerCommunicationException () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means this object is being built as the wrapper of an existing
			// Java instance, so creating a second Java object is skipped.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// Passing GetType() lets a managed subclass get its own Java type instead of this one.
			// The local reference returned is taken over by SetHandle.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs only after SetHandle, so the Java object is already tied to this wrapper when
			// construction completes.
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='net.selvofen.mc.manager']/class[@name='ServerCommunicationException']/constructor[@name='ServerCommunicationException' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe ServerCommunicationException (string? detailMessage) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// The message becomes a local reference that the finally block releases; a null
			// message passes a null Java string.
			var native_detailMessage = JNIEnv.NewString (detailMessage);
			const string __id = "(Ljava/lang/String;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_detailMessage);
				// Uses the same start, bind, finish order as the parameterless constructor, with
				// the single message argument in the buffer.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_detailMessage);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='net.selvofen.mc.manager']/class[@name='ServerCommunicationException']/constructor[@name='ServerCommunicationException' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Throwable']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Ljava/lang/Throwable;)V", "")]
		public unsafe ServerCommunicationException (string? detailMessage, global::Java.Lang.Throwable? throwable) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			var native_detailMessage = JNIEnv.NewString (detailMessage);
			const string __id = "(Ljava/lang/String;Ljava/lang/Throwable;)V";
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_detailMessage);
				// A null cause is passed as a null Java reference, not dereferenced.
				__args [1] = new JniArgumentValue (throwable == null ? IntPtr.Zero : throwable.Handle);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_detailMessage);
				// Keeps the managed cause reachable until the Java constructor has finished with
				// its handle.
				global::System.GC.KeepAlive (throwable);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='net.selvofen.mc.manager']/class[@name='ServerCommunicationException']/constructor[@name='ServerCommunicationException' and count(parameter)=1 and parameter[1][@type='java.lang.Throwable']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/Throwable;)V", "")]
		public unsafe ServerCommunicationException (global::Java.Lang.Throwable? throwable) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// This constructor creates no string, so the finally block only has to keep the cause
			// alive.
			const string __id = "(Ljava/lang/Throwable;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (throwable == null ? IntPtr.Zero : throwable.Handle);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (throwable);
			}
		}

	}
}
