/*
 * Lets managed code use a Java object that implements the key manager interface, and lets Java
 * call back into a managed implementation. Calls from managed code go through KeyUpdateObservable,
 * GetLocalKey and GetLocalKeys. Each one resolves its Java method ID on class_ref the first time
 * it runs, converts its string arguments to Java local references and calls the method. It then
 * wraps the returned local reference and frees the argument references. Calls from Java go the
 * other way through the static n_ callbacks. Each Get...Handler method creates its callback's
 * delegate on first request and reuses it afterwards.
 */
using System;
using Android.Runtime;

namespace Com.Obrevan.Mobile.Manager
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.obrevan.mobile.manager']/interface[@name='KeyManager']"
	[Register ("com/obrevan/mobile/manager/KeyManager", DoNotGenerateAcw=true)]
	internal class IKeyManagerInvoker : global::Java.Lang.Object, IKeyManager {
		/// <summary>
		/// Peer members for the Java interface type; java_class_ref reads the interface class from
		/// them, and Validate compares handles against it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/obrevan/mobile/manager/KeyManager", typeof (IKeyManagerInvoker));

		/// <summary>
		/// Global reference to the wrapped object's concrete class; every method ID in this class
		/// is looked up on it, so it must be set before any call.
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

		public static IKeyManager GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IKeyManager> (handle, transfer)!;
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance (handle) + "' to type 'com.obrevan.mobile.manager.KeyManager'.");
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IKeyManagerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_class = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_class);
			JNIEnv.DeleteLocalRef (local_class);
		}
	
		static Delegate? cb_getKeyUpdateObservable;
		static Delegate GetGetKeyUpdateObservableHandler ()
		{
			// The delegate is built once and kept in a static field, so every later request
			// returns the same instance.
			if (cb_getKeyUpdateObservable == null)
				cb_getKeyUpdateObservable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetKeyUpdateObservable);
			return cb_getKeyUpdateObservable;
		}

		/// <summary>
		/// Entry point for Java calling the managed implementation. The this handle is borrowed
		/// (DoNotTransfer) because the JNI caller still owns it, and the result goes back as a
		/// fresh local reference for Java to own.
		/// </summary>
		static IntPtr n_GetKeyUpdateObservable (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Obrevan.Mobile.Manager.IKeyManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.KeyUpdateObservable);
		}

		#pragma warning disable 0169
		// Metadata.xml XPath method reference: path="/api/package[@name='com.obrevan.mobile.manager']/interface[@name='KeyManager']/method[@name='getKeyUpdateObservable' and count(parameter)=0]"
		public unsafe global::Com.Obrevan.Mobile.Utils.IObservable KeyUpdateObservable {
			get {
				// IntPtr.Zero means the ID has not been resolved yet; the lookup uses the
				// no-argument signature returning the Observable type and then sticks for this
				// instance.
				if (id_getKeyUpdateObservable == IntPtr.Zero)
					id_getKeyUpdateObservable = JNIEnv.GetMethodID (class_ref, "getKeyUpdateObservable", "()Lcom/obrevan/mobile/utils/Observable;");
				// CallObjectMethod returns a local reference, and TransferLocalRef hands it to the
				// wrapper, which becomes responsible for freeing it.
				return global::Java.Lang.Object.GetObject<Com.Obrevan.Mobile.Utils.IObservable> (JNIEnv.CallObjectMethod (Handle, id_getKeyUpdateObservable), JniHandleOwnership.TransferLocalRef)!;
			}
		}
		
		#pragma warning restore 0169

		/// <summary>
		/// Method IDs are cached per instance because they come from each instance's own class_ref,
		/// whereas the callback delegates are shared statics.
		/// </summary>
		IntPtr id_getKeyUpdateObservable;
		
		static Delegate? cb_getLocalKey_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		#pragma warning disable 0169
		static Delegate GetGetLocalKey_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_getLocalKey_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_getLocalKey_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_L) n_GetLocalKey_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_);
			return cb_getLocalKey_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// The three incoming Java strings are converted without taking ownership, since the JNI
		/// caller frees them; they are passed on in the same order p0, p1, p2.
		/// </summary>
		static IntPtr n_GetLocalKey_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Obrevan.Mobile.Manager.IKeyManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			var p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
			var p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.GetLocalKey (p0, p1, p2));
		}
		#pragma warning restore 0169
	
		#pragma warning disable 0169
		// Metadata.xml XPath method reference: path="/api/package[@name='com.obrevan.mobile.manager']/interface[@name='KeyManager']/method[@name='getLocalKey' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		public unsafe global::Com.Obrevan.Mobile.Model.KeyDetails GetLocalKey (string p0, string p1, string p2)
		{
			if (id_getLocalKey_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_getLocalKey_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getLocalKey", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lcom/obrevan/mobile/model/KeyDetails;");
			// Each NewString creates a local reference that has to stay alive for the call and is
			// freed afterwards.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			// The argument order in this stack buffer must match the three String parameters in
			// the method signature used for the lookup.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (native_p2);
			// The returned KeyDetails local reference is handed over to its managed wrapper.
			var __ret = global::Java.Lang.Object.GetObject<Com.Obrevan.Mobile.Model.KeyDetails> (JNIEnv.CallObjectMethod  (Handle, id_getLocalKey_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef)!;
			// The argument strings can be freed once the call returns, because Java has already
			// received them.
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
			return __ret;
		}
		#pragma warning restore 0169

		IntPtr id_getLocalKey_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		
		static Delegate? cb_getLocalKeys_Ljava_lang_String_;
		
		static Delegate GetGetLocalKeys_Ljava_lang_String_Handler ()
		{
			if (cb_getLocalKeys_Ljava_lang_String_ == null)
				cb_getLocalKeys_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetLocalKeys_Ljava_lang_String_);
			return cb_getLocalKeys_Ljava_lang_String_;
		}

		/// <summary>
		/// For a Java caller, the managed IList returned by the implementation is turned into a
		/// Java List handle by JavaList.ToLocalJniHandle, and that handle is returned as a local
		/// reference.
		/// </summary>
		static IntPtr n_GetLocalKeys_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Obrevan.Mobile.Manager.IKeyManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			return JavaList<global::Com.Obrevan.Mobile.Model.KeyDetails>.ToLocalJniHandle (__this.GetLocalKeys (p0));
		}

		IntPtr id_getLocalKeys_Ljava_lang_String_;
		
		#pragma warning disable 0169
		// Metadata.xml XPath method reference: path="/api/package[@name='com.obrevan.mobile.manager']/interface[@name='KeyManager']/method[@name='getLocalKeys' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		public unsafe global::System.Collections.Generic.IList<global::Com.Obrevan.Mobile.Model.KeyDetails> GetLocalKeys (string p0)
		{
			if (id_getLocalKeys_Ljava_lang_String_ == IntPtr.Zero)
				id_getLocalKeys_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getLocalKeys", "(Ljava/lang/String;)Ljava/util/List;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			// The returned java.util.List handle becomes an IList of KeyDetails through
			// JavaList.FromJniHandle, which takes ownership of the local reference.
			var __ret = global::Android.Runtime.JavaList<global::Com.Obrevan.Mobile.Model.KeyDetails>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getLocalKeys_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}
		#pragma warning restore 0169
	}
}
