/*
 * Lets managed code pass a string and a list of pass-through records to a Java consumer, and lets
 * Java hand the same pair to a managed implementation. The constructor validates the handle and
 * keeps a global reference to the object's class. Consume looks up its method ID against that
 * class and caches it, turns both arguments into local references, makes the call, and then
 * deletes them. The static callback goes the other way: it wraps the Java arguments without taking
 * ownership and then invokes the managed Consume.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Net.Selvofen.MC.Manager {
	// Metadata.xml XPath interface reference: path="/api/package[@name='net.selvofen.mc.manager']/interface[@name='PassThroughConsumer']"
	[global::Android.Runtime.Register ("net/selvofen/mc/manager/PassThroughConsumer", DoNotGenerateAcw=true)]
	internal class IPassThroughConsumerInvoker : global::Java.Lang.Object, global::Net.Selvofen.MC.Manager.IPassThroughConsumer {
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/selvofen/mc/manager/PassThroughConsumer", typeof (IPassThroughConsumerInvoker));

		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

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

		public static new IPassThroughConsumer GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IPassThroughConsumer> (handle, transfer);
		}

		/// <summary>
		/// A handle whose object is not an instance of the consumer interface throws
		/// InvalidCastException here, before the base constructor runs.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "net.selvofen.mc.manager.PassThroughConsumer"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Frees the class reference only once; later Dispose calls find it zeroed.
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IPassThroughConsumerInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_consume_Ljava_lang_String_Ljava_util_List_;
		static Delegate GetConsume_Ljava_lang_String_Ljava_util_List_Handler ()
		{
			if (cb_consume_Ljava_lang_String_Ljava_util_List_ == null)
				cb_consume_Ljava_lang_String_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_Consume_Ljava_lang_String_Ljava_util_List_);
			return cb_consume_Ljava_lang_String_Ljava_util_List_;
		}

		static void n_Consume_Ljava_lang_String_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Net.Selvofen.MC.Manager.IPassThroughConsumer __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Manager.IPassThroughConsumer> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Both arguments use DoNotTransfer because the Java caller keeps ownership; the
			// managed string is a copy and the list a wrapper made for this call.
			string p0 = Android.Runtime.JNIEnv.GetString (native_p0, Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<global::Net.Selvofen.MC.Tlcp.Model.PassThroughRecord> p1 = global::Android.Runtime.JavaList<global::Net.Selvofen.MC.Tlcp.Model.PassThroughRecord>.FromJniHandle (native_p1, Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.Consume (p0, p1);
		}

		IntPtr id_consume_Ljava_lang_String_Ljava_util_List_;
		public unsafe void Consume (string p0, global::System.Collections.Generic.IList<global::Net.Selvofen.MC.Tlcp.Model.PassThroughRecord> p1)
		{
			if (id_consume_Ljava_lang_String_Ljava_util_List_ == IntPtr.Zero)
				id_consume_Ljava_lang_String_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "consume", "(Ljava/lang/String;Ljava/util/List;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// Converts the managed list into a local JNI reference to a Java list, which must be
			// deleted after the call like the string above.
			IntPtr native_p1 = global::Android.Runtime.JavaList<global::Net.Selvofen.MC.Tlcp.Model.PassThroughRecord>.ToLocalJniHandle (p1);
			// Argument slots follow the Java signature order: the string first, then the list.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			JNIEnv.CallVoidMethod  (Handle, id_consume_Ljava_lang_String_Ljava_util_List_, __args);
			// Each local reference is deleted right after the call, so repeated Consume calls do
			// not grow the local reference table.
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
		}

	}

}

#pragma warning restore 1591
