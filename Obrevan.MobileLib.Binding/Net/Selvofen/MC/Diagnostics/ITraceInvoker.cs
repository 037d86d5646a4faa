/*
 * Lets C# call a Java object that implements net/selvofen/mc/diagnostics/Trace through the ITrace
 * interface, and routes Java calls to putAttribute, start and stop on managed ITrace
 * implementations back into C#. Each wrapper keeps a global reference to its object's Java class,
 * looks up each method ID on first use and caches it on the instance. Dispose releases the class
 * reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Selvofen.MC.Diagnostics {
	[global::Android.Runtime.Register ("net/selvofen/mc/diagnostics/Trace", DoNotGenerateAcw=true)]
	internal class ITraceInvoker : global::Java.Lang.Object, global::Net.Selvofen.MC.Diagnostics.ITrace {

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("net/selvofen/mc/diagnostics/Trace", typeof (ITraceInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the wrapped object's own class, held per instance, rather than the static Trace
		/// class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		IntPtr class_ref;

		public static Net.Selvofen.MC.Diagnostics.ITrace? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<Net.Selvofen.MC.Diagnostics.ITrace> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Rejects a handle whose object is not a Java Trace before the base constructor wraps
			// it.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "net.selvofen.mc.diagnostics.Trace"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing the field after the delete means a repeated Dispose does not delete the same
			// global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

	public ITraceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
	{
		// The local class reference from GetObjectClass is promoted to a global one so it outlives
		// this JNI frame, then freed.
		IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
		class_ref = JNIEnv.NewGlobalRef (local_ref);
		JNIEnv.DeleteLocalRef (local_ref);
	}

		static Delegate? cb_putAttribute_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetPutAttribute_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_putAttribute_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_putAttribute_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_PutAttribute_Ljava_lang_String_Ljava_lang_String_);
			return cb_putAttribute_Ljava_lang_String_Ljava_lang_String_;
		}

		static void n_PutAttribute_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Net.Selvofen.MC.Diagnostics.ITrace __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Diagnostics.ITrace> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Both Java strings are read into managed strings without taking over the caller's
			// references.
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.PutAttribute (p0!, p1!);
		}
#pragma warning restore 0169

		IntPtr id_putAttribute_Ljava_lang_String_Ljava_lang_String_;
		public unsafe void PutAttribute (string? p0, string? p1)
		{
			// Method IDs are cached per wrapper instance, so each wrapper looks them up once on
			// its own class_ref.
			if (id_putAttribute_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_putAttribute_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "putAttribute", "(Ljava/lang/String;Ljava/lang/String;)V");
			// Each managed string becomes a new Java local reference. They are passed in signature
			// order and deleted right after the call, so repeated calls do not accumulate local
			// references.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			JNIEnv.CallVoidMethod  (Handle, id_putAttribute_Ljava_lang_String_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Start and Stop follow the same pattern without arguments: the callback resolves the
		/// managed peer and calls its implementation, and the outgoing call caches its method ID
		/// before calling the wrapped object.
		/// </summary>
		static Delegate? cb_start;
#pragma warning disable 0169
		static Delegate GetStartHandler ()
		{
			if (cb_start == null)
				cb_start = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Start);
			return cb_start;
		}

		static void n_Start (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Selvofen.MC.Diagnostics.ITrace __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Diagnostics.ITrace> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Start ();
		}
#pragma warning restore 0169

		IntPtr id_start;
		public void Start ()
		{
			if (id_start == IntPtr.Zero)
				id_start = JNIEnv.GetMethodID (class_ref, "start", "()V");
			// Calls start on the wrapped Java object through its own class's method ID.
			JNIEnv.CallVoidMethod  (Handle, id_start);
		}

		static Delegate? cb_stop;
#pragma warning disable 0169
		static Delegate GetStopHandler ()
		{
			if (cb_stop == null)
				cb_stop = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Stop);
			return cb_stop;
		}

		static void n_Stop (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Selvofen.MC.Diagnostics.ITrace __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Diagnostics.ITrace> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Stop ();
		}
#pragma warning restore 0169

		IntPtr id_stop;
		public void Stop ()
		{
			if (id_stop == IntPtr.Zero)
				id_stop = JNIEnv.GetMethodID (class_ref, "stop", "()V");
			// Calls stop on the wrapped Java object; the ID cached in id_stop is reused on later
			// calls.
			JNIEnv.CallVoidMethod  (Handle, id_stop);
		}

	}
}
