/*
 * Wraps the Java UploadFileChunkCommand, a Command carrying caller data and a chunk of bytes, so
 * managed code can build it and read the chunk back through JNI. The constructor copies both
 * arrays to Java, creates the object, then copies back and frees the temporary references.
 * GetChunk reads the chunk through a virtual Java call, and the static n_GetChunk callback lets
 * Java reach a managed override of it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Selvofen.MC.Tlcp.Model
{
	// Metadata.xml XPath class reference: path="/api/package[@name='net.selvofen.mc.tlcp.model']/class[@name='UploadFileChunkCommand']"
	[global::Android.Runtime.Register ("net/selvofen/mc/tlcp/model/UploadFileChunkCommand", DoNotGenerateAcw=true)]
	public class UploadFileChunkCommand : global::Net.Selvofen.MC.Tlcp.Model.Command {

		/// <summary>
		/// Hides Command's class_ref with this class's JNI handle.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Lookup table that the constructor and GetChunk resolve against.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/selvofen/mc/tlcp/model/UploadFileChunkCommand", typeof (UploadFileChunkCommand));
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return typeof (UploadFileChunkCommand); }
		}

		/// <summary>
		/// Wraps an existing Java instance without creating one.
		/// </summary>
		protected UploadFileChunkCommand (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='net.selvofen.mc.tlcp.model']/class[@name='UploadFileChunkCommand']/constructor[@name='UploadFileChunkCommand' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='byte[]']]"
		[Register (".ctor", "([B[B)V", "")]
		public unsafe UploadFileChunkCommand (byte[] callerData, byte[] chunk) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns when a handle is already bound, so no second Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			// Each array gets its own temporary Java byte[] local reference; "([B[B)V" takes
			// caller data first and the chunk second.
			IntPtr native_callerData = JNIEnv.NewArray (callerData);
			IntPtr native_chunk = JNIEnv.NewArray (chunk);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_callerData);
				__args [1] = new JniArgumentValue (native_chunk);
				// SetHandle binds this peer before FinishCreateInstance runs the Java constructor,
				// so callbacks from it find this object.
				var __r = _members.InstanceMethods.StartCreateInstance ("([B[B)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("([B[B)V", this, __args);
			} finally {
				// For each non-null array, copies Java-side changes back and frees its local
				// reference; null arrays are skipped.
				if (callerData != null) {
					JNIEnv.CopyArray (native_callerData, callerData);
					JNIEnv.DeleteLocalRef (native_callerData);
				}
				if (chunk != null) {
					JNIEnv.CopyArray (native_chunk, chunk);
					JNIEnv.DeleteLocalRef (native_chunk);
				}
				// Keeps both arrays reachable until the JNI calls finish.
				GC.KeepAlive (callerData);
				GC.KeepAlive (chunk);
			}
		}

		/// <summary>
		/// Cached callback delegate for getChunk, created on first request.
		/// </summary>
		static Delegate cb_getChunk;
#pragma warning disable 0169
		/// <summary>
		/// Registered for getChunk so Java can reach a managed override of GetChunk.
		/// </summary>
		static Delegate GetGetChunkHandler ()
		{
			if (cb_getChunk == null)
				cb_getChunk = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetChunk);
			return cb_getChunk;
		}

		/// <summary>
		/// Finds the managed peer without taking ownership and returns its chunk as a new Java
		/// byte[].
		/// </summary>
		static IntPtr n_GetChunk (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Selvofen.MC.Tlcp.Model.UploadFileChunkCommand __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Tlcp.Model.UploadFileChunkCommand> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewArray (__this.GetChunk ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.tlcp.model']/class[@name='UploadFileChunkCommand']/method[@name='getChunk' and count(parameter)=0]"
		[Register ("getChunk", "()[B", "GetGetChunkHandler")]
		public virtual unsafe byte[] GetChunk ()
		{
			const string __id = "getChunk.()[B";
			try {
				// Calls getChunk virtually and copies the result into a new managed byte[],
				// releasing the local reference.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}
	}
}
