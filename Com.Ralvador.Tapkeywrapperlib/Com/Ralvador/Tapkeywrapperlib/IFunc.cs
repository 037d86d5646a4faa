/*
 * Lets .NET code both call and implement the Java Func callback, whose invoke method maps one
 * java.lang.Object to another. IFuncInvoker wraps a Java object that implements Func. Its
 * constructor rejects objects of any other class and keeps a global reference to the object's
 * runtime class. Its Invoke fetches the method ID once and calls through JNI. In the other
 * direction, n_Invoke_Ljava_lang_Object_ wraps the incoming argument, calls the managed
 * implementation, and hands the result back to Java as a local reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Ralvador.Tapkeywrapperlib {

	[Register ("com/ralvador/tapkeywrapperlib/Func", "", "Com.Ralvador.Tapkeywrapperlib.IFuncInvoker")]
	public partial interface IFunc : IJavaObject, IJavaPeerable {

		[Register ("invoke", "(Ljava/lang/Object;)Ljava/lang/Object;", "GetInvoke_Ljava_lang_Object_Handler:Com.Ralvador.Tapkeywrapperlib.IFuncInvoker, Com.Ralvador.Tapkeywrapperlib")]
		global::Java.Lang.Object Invoke (global::Java.Lang.Object p0);
	}

	[global::Android.Runtime.Register ("com/ralvador/tapkeywrapperlib/Func", DoNotGenerateAcw=true)]
	internal partial class IFuncInvoker : global::Java.Lang.Object, IFunc {

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/ralvador/tapkeywrapperlib/Func", typeof (IFuncInvoker));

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

		public static IFunc GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IFunc> (handle, transfer);
		}

		/// <summary>
		/// If the handle does not implement Func, throws InvalidCastException naming the object's
		/// actual Java class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.ralvador.tapkeywrapperlib.Func"));
			return handle;
		}

		/// <summary>
		/// Releases the global class reference first and zeroes the field, so a repeated Dispose
		/// leaves it alone.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Promotes the runtime class to a global reference so it outlives this call and keeps the
		/// cached method ID valid. The local reference is freed at once.
		/// </summary>
		public IFuncInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_invoke_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetInvoke_Ljava_lang_Object_Handler ()
		{
			if (cb_invoke_Ljava_lang_Object_ == null)
				cb_invoke_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_Invoke_Ljava_lang_Object_));
			return cb_invoke_Ljava_lang_Object_;
		}

		/// <summary>
		/// Takes over neither the instance handle nor the argument handle, because Java still owns
		/// both. A zero p0 handle arrives as null, and a null result goes back to Java as a zero
		/// handle.
		/// </summary>
		static IntPtr n_Invoke_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Ralvador.Tapkeywrapperlib.IFunc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Invoke (p0));
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_invoke_Ljava_lang_Object_;
		public unsafe global::Java.Lang.Object Invoke (global::Java.Lang.Object p0)
		{
			if (id_invoke_Ljava_lang_Object_ == IntPtr.Zero)
				id_invoke_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "invoke", "(Ljava/lang/Object;)Ljava/lang/Object;");
			// Reserves one JNI argument slot on the stack. A null p0 is passed as a zero handle,
			// which Java receives as null.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// TransferLocalRef lets the returned wrapper own the local reference from
			// CallObjectMethod and free it later.
			var __ret = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_invoke_Ljava_lang_Object_, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}
	}
}
