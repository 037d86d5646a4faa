/*
 * Wraps the Java UnbindCommand, a Command built from one caller data byte array, so managed code
 * can create it through JNI. The constructor copies the array into a temporary Java byte[] and
 * runs the Java constructor. It then copies any changes back and frees the temporary reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Selvofen.MC.Tlcp.Model
{
	// Metadata.xml XPath class reference: path="/api/package[@name='net.selvofen.mc.tlcp.model']/class[@name='UnbindCommand']"
	[global::Android.Runtime.Register ("net/selvofen/mc/tlcp/model/UnbindCommand", DoNotGenerateAcw=true)]
	public class UnbindCommand : global::Net.Selvofen.MC.Tlcp.Model.Command {

		/// <summary>
		/// Hides Command's class_ref with this class's JNI handle, resolved by _members.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Lookup table that the constructor resolves against.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/selvofen/mc/tlcp/model/UnbindCommand", typeof (UnbindCommand));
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
			get { return typeof (UnbindCommand); }
		}

		/// <summary>
		/// Wraps an existing Java UnbindCommand without creating one.
		/// </summary>
		protected UnbindCommand (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='net.selvofen.mc.tlcp.model']/class[@name='UnbindCommand']/constructor[@name='UnbindCommand' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register (".ctor", "([B)V", "")]
		public unsafe UnbindCommand (byte[] callerData) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns when a handle is already bound, so no second Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			// Temporary Java copy of callerData for the "([B)V" constructor, which takes one
			// byte[].
			IntPtr native_callerData = JNIEnv.NewArray (callerData);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_callerData);
				// SetHandle binds this peer before FinishCreateInstance runs the Java constructor.
				var __r = _members.InstanceMethods.StartCreateInstance ("([B)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("([B)V", this, __args);
			} finally {
				// Copies back Java-side changes and frees the local reference, only when
				// callerData is not null.
				if (callerData != null) {
					JNIEnv.CopyArray (native_callerData, callerData);
					JNIEnv.DeleteLocalRef (native_callerData);
				}
				GC.KeepAlive (callerData);
			}
		}

	}
}
