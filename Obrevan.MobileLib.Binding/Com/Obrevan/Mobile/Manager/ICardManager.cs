/*
 * Wraps a Java object handle whose class implements the card manager interface, so managed code
 * can hold it as ICardManager. The constructor checks the handle with Validate before the base
 * class stores it. It then keeps a global reference to the object's concrete class in class_ref,
 * which ThresholdClass reports and Dispose releases.
 */
using System;
using Android.Runtime;

namespace Com.Obrevan.Mobile.Manager
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.obrevan.mobile.manager']/interface[@name='CardManager']"
	[Register ("com/obrevan/mobile/manager/CardManager", DoNotGenerateAcw=true)]
	internal class ICardManagerInvoker : global::Java.Lang.Object, ICardManager {
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/obrevan/mobile/manager/CardManager", typeof (ICardManagerInvoker));

		/// <summary>
		/// Global reference to the wrapped object's own runtime class, which can be any class
		/// implementing the interface; it lives until Dispose.
		/// </summary>
		IntPtr class_ref;

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static ICardManager GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<ICardManager> (handle, transfer)!;
		}

		/// <summary>
		/// Runs inside the base-constructor argument list, so a handle that is not an instance of
		/// the interface throws InvalidCastException, naming its actual class, before the base
		/// class stores it.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance (handle) + "' to type 'com.obrevan.mobile.manager.CardManager'.");
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			// Zeroing the field makes a second Dispose skip the delete rather than free the same
			// global reference twice.
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ICardManagerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is only valid until the current JNI
			// frame ends, so it is promoted to a global one and the local one is freed.
			IntPtr local_class = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_class);
			JNIEnv.DeleteLocalRef (local_class);
		}
	}
}
