/*
 * Exposes the Java diagnostics event names as C# string constants and supplies a wrapper that lets
 * a Java object of the same registered class be used through the IDiagnosticsEvents interface. The
 * abstract class only carries the constants, and its internal constructor keeps other assemblies
 * from deriving from it. The invoker checks each incoming handle against the Java class before
 * wrapping it. It then holds a global reference to the object's own runtime class for its lifetime
 * and drops that reference on disposal.
 */
using Android.Runtime;
using System;
using Java.Interop;

namespace Net.Selvofen.MC.Diagnostics
{
	[Android.Runtime.Register ("net/selvofen/mc/diagnostics/DiagnosticsEvents", DoNotGenerateAcw=true)]
	public abstract class DiagnosticsEvents : global::Java.Lang.Object
	{
		/// <summary>
		/// Each constant's value equals its own name, and the Register attribute ties it to the
		/// Java field of that name. As a C# const, the value is compiled into calling assemblies,
		/// so changing it means rebuilding them.
		/// </summary>
		[global::Android.Runtime.Register ("NotificationPolled")]
		public const string NotificationPolled = (string) "NotificationPolled";

		[global::Android.Runtime.Register ("PollingSchedulerCommandStarted")]
		public const string PollingSchedulerCommandStarted = (string) "PollingSchedulerCommandStarted";

		[global::Android.Runtime.Register ("PushNotificationReceived")]
		public const string PushNotificationReceived = (string) "PushNotificationReceived";

		[global::Android.Runtime.Register ("PushNotificationTokenChanged")]
		public const string PushNotificationTokenChanged = (string) "PushNotificationTokenChanged";

		[global::Android.Runtime.Register ("PushNotificationTokenUpdated")]
		public const string PushNotificationTokenUpdated = (string) "PushNotificationTokenUpdated";

		/// <summary>
		/// Internal, so only this assembly can derive from the class; outside code uses the
		/// constants without instances.
		/// </summary>
		internal DiagnosticsEvents () {}
	}

	[Register ("net/selvofen/mc/diagnostics/DiagnosticsEvents", DoNotGenerateAcw=true)]
	internal class IDiagnosticsEventsInvoker : global::Java.Lang.Object, IDiagnosticsEvents
	{
		/// <summary>
		/// Global reference to the wrapped object's runtime class. The constructor sets it, Dispose
		/// releases it, and it is zero once disposed.
		/// </summary>
		IntPtr class_ref;

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Returns the runtime class captured in the constructor rather than the class that
			// _members looks up by name.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public static IDiagnosticsEvents? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IDiagnosticsEvents> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Rejects handles whose Java object is not an instance of the registered class, so a
			// wrong cast fails here with an InvalidCastException that names the actual class.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "net.selvofen.mc.diagnostics.DiagnosticsEvents"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Testing for zero makes a second Dispose skip the delete, because the field is
			// cleared right after.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IDiagnosticsEventsInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only in the current JNI
			// frame, so the code promotes it to a global reference and releases the local one at
			// once.
			IntPtr jniClass = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (jniClass);
			JNIEnv.DeleteLocalRef (jniClass);
		}

		private static readonly JniPeerMembers _members = new XAPeerMembers ("net/selvofen/mc/diagnostics/DiagnosticsEvents", typeof (IDiagnosticsEventsInvoker));
	}
}
