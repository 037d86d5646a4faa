/*
 * Lets .NET code both call and implement the Java Action callback, whose single invoke method
 * takes and returns nothing. IAction is the managed interface. IActionInvoker wraps a Java object
 * that implements Action: it checks the object's class on construction, keeps a global reference
 * to its runtime class, and looks up the invoke method ID on the first call. When Java calls
 * invoke on a .NET implementation, n_Invoke finds the managed peer and forwards the call to it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Ralvador.Tapkeywrapperlib {

	[Register ("com/ralvador/tapkeywrapperlib/Action", "", "Com.Ralvador.Tapkeywrapperlib.IActionInvoker")]
	public partial interface IAction : IJavaObject, IJavaPeerable {

		[Register ("invoke", "()V", "GetInvokeHandler:Com.Ralvador.Tapkeywrapperlib.IActionInvoker, Com.Ralvador.Tapkeywrapperlib")]
		void Invoke ();
	}

	[global::Android.Runtime.Register ("com/ralvador/tapkeywrapperlib/Action", DoNotGenerateAcw=true)]
	internal partial class IActionInvoker : global::Java.Lang.Object, IAction {

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/ralvador/tapkeywrapperlib/Action", typeof (IActionInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		IntPtr class_ref;

		public static IAction GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IAction> (handle, transfer);
		}

		/// <summary>
		/// If the handle is not an Action, throws InvalidCastException naming the object's actual
		/// Java class. This check runs before the base constructor stores the handle.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.ralvador.tapkeywrapperlib.Action"));
			return handle;
		}

		/// <summary>
		/// Frees the global class reference before the base dispose runs. Zeroing the field keeps a
		/// second Dispose from deleting the reference twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Uses the object's own runtime class rather than the interface, so the method lookup in
		/// Invoke resolves the implementation. The local class reference is promoted to a global
		/// one and then released.
		/// </summary>
		public IActionInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_invoke;
#pragma warning disable 0169
		static Delegate GetInvokeHandler ()
		{
			if (cb_invoke == null)
				cb_invoke = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_Invoke));
			return cb_invoke;
		}

		static void n_Invoke (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Ralvador.Tapkeywrapperlib.IAction> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Invoke ();
		}
#pragma warning restore 0169

		IntPtr id_invoke;
		/// <summary>
		/// The method ID is looked up once and cached. It stays usable because class_ref holds a
		/// global reference to the class.
		/// </summary>
		public unsafe void Invoke ()
		{
			if (id_invoke == IntPtr.Zero)
				id_invoke = JNIEnv.GetMethodID (class_ref, "invoke", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_invoke);
		}
	}
}
