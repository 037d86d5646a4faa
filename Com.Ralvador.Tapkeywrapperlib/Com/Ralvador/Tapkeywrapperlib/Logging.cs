/*
 * Exposes a Java class whose useful members are static: a List field named messages and two static
 * methods that each take one string. Both methods go through InvokeWithMessage, which turns the
 * message into a Java string and calls the named static method. No Get...Handler callbacks exist,
 * because static members cannot be overridden by a managed subclass.
 */
using Android.Runtime;
using System;
using Java.Interop;

namespace Com.Ralvador.Tapkeywrapperlib {
	[Register ("com/ralvador/tapkeywrapperlib/Logging", DoNotGenerateAcw = true)]
	public class Logging : Java.Lang.Object {
		/// <summary>
		/// Holds the JNI class binding used for the static field, the static methods and
		/// construction.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/ralvador/tapkeywrapperlib/Logging", typeof (Logging));

		[Register ("messages")]
		public static System.Collections.IList Messages {
			// Reads the static field again on every access and wraps the returned Java list,
			// taking over its local reference.
			get {
				var value = _members.StaticFields.GetObjectValue ("messages.Ljava/util/List;");
				return JavaList.FromJniHandle (value.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// The field keeps its own reference after SetValue, so the local handle made for
				// the assignment is deleted in the finally block.
				IntPtr nativeValue = JavaList.ToLocalJniHandle (value);
				try {
					_members.StaticFields.SetValue ("messages.Ljava/util/List;", new JniObjectReference (nativeValue, JniObjectReferenceType.Invalid));
				} finally {
					JNIEnv.DeleteLocalRef (nativeValue);
				}
			}
		}

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
		protected override System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java instance; transfer sets whether the wrapper owns the reference.
		/// </summary>
		protected Logging (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public unsafe Logging () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string signature = "()V";
			// Creation is skipped if a Java instance is already attached.
			if (base.Handle != IntPtr.Zero)
				return;
			var created = _members.InstanceMethods.StartCreateInstance (signature, base.GetType (), null);
			base.SetHandle (created.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (signature, this, null);
		}

		/// <summary>
		/// Shared by both log methods. id is "method.(Ljava/lang/String;)V", and the message is
		/// passed as the single argument. The local string reference is released even if the Java
		/// call throws.
		/// </summary>
		static unsafe void InvokeWithMessage (string id, string message)
		{
			IntPtr nativeMessage = JNIEnv.NewString (message);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (nativeMessage);
				_members.StaticMethods.InvokeVoidMethod (id, args);
			} finally {
				JNIEnv.DeleteLocalRef (nativeMessage);
			}
		}

		/// <summary>
		/// Passes the message to the static Java LogToFile method.
		/// </summary>
		[Register ("LogToFile", "(Ljava/lang/String;)V", "")]
		public static unsafe void LogToFile (string message)
		{
			InvokeWithMessage ("LogToFile.(Ljava/lang/String;)V", message);
		}

		/// <summary>
		/// Same as LogToFile, except that it targets the static Java LogToObject method.
		/// </summary>
		[Register ("LogToObject", "(Ljava/lang/String;)V", "")]
		public static unsafe void LogToObject (string message )
		{
			InvokeWithMessage ("LogToObject.(Ljava/lang/String;)V", message);
		}
	}
}
