/*
 * Exposes a Java class that is built from three values, an int, a string and a long, and reads
 * them back through read-only getters. The public constructor marshals the three arguments into a
 * JNI argument array and creates the Java instance. Each getter calls the Java method through
 * _members. Each Get...Handler and n_ pair lets Java reach a managed override: the string getter
 * returns a new Java string, and the numeric getters return their value directly.
 */
using Android.Runtime;
using System;
using Java.Interop;

namespace Com.Ralvador.Tapkeywrapperlib {
	[Register ("com/ralvador/tapkeywrapperlib/LockState", DoNotGenerateAcw = true)]
	public class LockState : Java.Lang.Object {
		/// <summary>
		/// Holds the JNI class binding through which every call and the constructor in this type
		/// are resolved.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/ralvador/tapkeywrapperlib/LockState", typeof (LockState));

		/// <summary>
		/// Each field caches the callback delegate for one getter, built the first time it is
		/// requested.
		/// </summary>
		static Delegate cb_getFwType;
		static Delegate cb_getFwVersion;
		static Delegate cb_getManufacturerId;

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
		/// Used to wrap an existing Java instance; transfer sets who owns javaReference.
		/// </summary>
		protected LockState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// The JNI signature (ILjava/lang/String;J)V means int, String, long, in that order.
		/// </summary>
		[Register (".ctor", "(ILjava/lang/String;J)V", "")]
		public unsafe LockState (int manufacturerId, string fwType, long fwVersion) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string signature = "(ILjava/lang/String;J)V";
			if (base.Handle != IntPtr.Zero)
				return;
			// The Java string is only needed for the constructor call, so the finally block
			// deletes its local reference even if creation throws.
			IntPtr nativeFwType = JNIEnv.NewString (fwType);
			try {
				// There are three slots, and their order must match the signature: the int, then
				// the String reference, then the long.
				JniArgumentValue* args = stackalloc JniArgumentValue [3];
				args [0] = new JniArgumentValue (manufacturerId);
				args [1] = new JniArgumentValue (nativeFwType);
				args [2] = new JniArgumentValue (fwVersion);
				var created = _members.InstanceMethods.StartCreateInstance (signature, base.GetType (), args);
				base.SetHandle (created.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor with the same arguments after the handle has been
				// attached.
				_members.InstanceMethods.FinishCreateInstance (signature, this, args);
			} finally {
				JNIEnv.DeleteLocalRef (nativeFwType);
			}
		}

		static LockState Self (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because native__this is a reference owned by the current JNI
			// call.
			return Java.Lang.Object.GetObject<LockState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		}

		static Delegate GetGetFwTypeHandler ()
		{
			if (cb_getFwType == null)
				cb_getFwType = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetFwType));
			return cb_getFwType;
		}

		static IntPtr n_GetFwType (IntPtr jnienv, IntPtr native__this)
		{
			// Turns the managed, possibly overridden, FwType into a new local Java string.
			return JNIEnv.NewString (Self (jnienv, native__this).FwType);
		}

		public virtual unsafe string FwType {
			[Register ("getFwType", "()Ljava/lang/String;", "GetGetFwTypeHandler")]
			get {
				var result = _members.InstanceMethods.InvokeVirtualObjectMethod ("getFwType.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetFwVersionHandler ()
		{
			if (cb_getFwVersion == null)
				cb_getFwVersion = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_J (n_GetFwVersion));
			return cb_getFwVersion;
		}

		/// <summary>
		/// Primitive results need no JNI reference, so the long is returned as it is through the
		/// _JniMarshal_PP_J delegate type.
		/// </summary>
		static long n_GetFwVersion (IntPtr jnienv, IntPtr native__this)
		{
			return Self (jnienv, native__this).FwVersion;
		}

		public virtual unsafe long FwVersion {
			// The "()J" signature returns a Java long, which is read with
			// InvokeVirtualInt64Method.
			[Register ("getFwVersion", "()J", "GetGetFwVersionHandler")]
			get { return _members.InstanceMethods.InvokeVirtualInt64Method ("getFwVersion.()J", this, null); }
		}

		static Delegate GetGetManufacturerIdHandler ()
		{
			if (cb_getManufacturerId == null)
				cb_getManufacturerId = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetManufacturerId));
			return cb_getManufacturerId;
		}

		static int n_GetManufacturerId (IntPtr jnienv, IntPtr native__this)
		{
			// Returns the int directly; no reference handling is needed.
			return Self (jnienv, native__this).ManufacturerId;
		}

		public virtual unsafe int ManufacturerId {
			[Register ("getManufacturerId", "()I", "GetGetManufacturerIdHandler")]
			get { return _members.InstanceMethods.InvokeVirtualInt32Method ("getManufacturerId.()I", this, null); }
		}
	}
}
