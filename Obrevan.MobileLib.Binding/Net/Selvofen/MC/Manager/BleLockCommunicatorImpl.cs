/*
 * Exposes a Java class's static DEBUG flag and static enableDebugLogging method to managed code,
 * with no instance methods and no Java-to-managed callbacks. Both go through the static _members
 * table, which reads and writes the Java static field directly, so every read returns the Java
 * side's current value.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Selvofen.MC.Manager
{
	/// <java-name>
	/// net/selvofen/mc/manager/BleLockCommunicatorImpl
	/// </java-name>
	[global::Android.Runtime.Register ("net/selvofen/mc/manager/BleLockCommunicatorImpl", DoNotGenerateAcw=true)]
	public class BleLockCommunicatorImpl : global::Java.Lang.Object {


		// Metadata.xml XPath field reference: path="/api/package[@name='net.selvofen.mc.manager']/class[@name='BleLockCommunicatorImpl']/field[@name='DEBUG']"
		[Register ("DEBUG")]
		public static bool Debug {
			get {
				// The key is the field name plus its JNI type code; Z means boolean and must match
				// the Java field's type.
				return _members.StaticFields.GetBooleanValue ("DEBUG.Z");
			}
			set {
				_members.StaticFields.SetValue ("DEBUG.Z", value);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.manager']/class[@name='BleLockCommunicatorImpl']/method[@name='enableDebugLogging' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("enableDebugLogging", "(Z)V", "")]
		public static unsafe void EnableDebugLogging (bool enable)
		{
			// Static call with one boolean argument and a void result; the empty handler string in
			// Register means no managed override can receive Java calls of this method.
			const string __id = "enableDebugLogging.(Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (enable);
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		}

		/// <summary>
		/// Static JNI table for this Java class, holding its class reference and the cached field
		/// and method IDs.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/selvofen/mc/manager/BleLockCommunicatorImpl", typeof (BleLockCommunicatorImpl));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this wrapper takes over
		/// javaReference.
		/// </summary>
		protected BleLockCommunicatorImpl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
