/*
 * Wraps a Java class for C# so that each public member forwards its call over JNI to the Java
 * method named in its Register attribute. Calls go both ways. Outbound, a public virtual member
 * packs its arguments into a stack array of JniArgumentValue and invokes the Java method through
 * the shared static _members lookup. Inbound, a static n_ method receives a call from Java,
 * rebuilds managed arguments and dispatches to the same virtual member, so a managed subclass
 * override takes effect. Each connector method lazily builds the delegate for its n_ method and
 * caches it in a cb_ field. Java strings created for a call are deleted afterwards, and
 * GC.KeepAlive keeps argument wrappers reachable until the Java call returns.
 */
using System;
using Java.Interop;
using Android.Runtime;
using Java.Lang;

namespace Com.Ralvador.Tapkeywrapperlib {
	/// <summary>
	/// DoNotGenerateAcw = true means no Android callable wrapper is produced for this type. The
	/// Java class named here must already exist in the app, and its JNI name must match exactly or
	/// class lookup fails when the type is first used.
	/// </summary>
	[Register("com/ralvador/tapkeywrapperlib/ObrevanSdkWrapper", DoNotGenerateAcw = true)]
	public class ObrevanSdkWrapper : Java.Lang.Object {
		/// <summary>
		/// This is the single lookup shared by every member. It resolves the Java class, then
		/// resolves and caches method IDs from the "name.descriptor" strings passed to
		/// InvokeVirtual*Method. A typo in one of those strings only shows up at run time, when
		/// that member is first called.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers("com/ralvador/tapkeywrapperlib/ObrevanSdkWrapper", typeof(ObrevanSdkWrapper));

		/// <summary>
		/// Raw JNI class handle taken from the shared peer members. Every instance, and any
		/// subclass, gets the same value, because it describes the Java class and not any one
		/// object.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers {
			// Returns the static lookup so the base Java.Lang.Object machinery resolves methods
			// against this Java class and not against java/lang/Object.
			get { return _members; }
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// ThresholdClass and ThresholdType let the invocation helpers tell an exact
			// ObrevanSdkWrapper apart from a managed subclass. For a subclass, calls go
			// non-virtually to this Java class, so an override that calls base does not loop back
			// into itself.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		protected override System.Type ThresholdType {
			// The managed counterpart of ThresholdClass. A runtime type equal to this one gets
			// plain virtual dispatch, while a subclass gets the non-virtual path described above.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this to attach a peer to an existing Java object. The transfer value
		/// tells it whether to take over the incoming reference or copy it, so callers that still
		/// own the reference must pass DoNotTransfer.
		/// </summary>
		protected ObrevanSdkWrapper(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		/// <summary>
		/// Creates a new Java object through its no-argument constructor, the "()V" descriptor, and
		/// binds this peer to it.
		/// </summary>
		[Register(".ctor", "()V", "")]
		public unsafe ObrevanSdkWrapper() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle right after the base call means a Java object is already bound, as
			// when Java created it first and is activating this peer. Building a second object
			// here would leave two Java instances for one managed peer.
			if (Handle != IntPtr.Zero)
				return;

			// Passing GetType() rather than typeof(ObrevanSdkWrapper) lets a managed subclass get
			// an instance of its own Java type instead of this base class.
			JniObjectReference __r = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
			// The peer takes over the local reference returned by StartCreateInstance and holds it
			// as its own handle, so the caller does not delete that local reference.
			SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor on the object allocated above. The "()V" descriptor must
			// match the one given to StartCreateInstance or the two halves of construction
			// disagree.
			_members.InstanceMethods.FinishCreateInstance("()V", this, null);
		}

		/// <summary>
		/// Holds the delegate for the getAccessToken callback. It stays null until its connector is
		/// first asked for it, then is reused for later requests.
		/// </summary>
		static Delegate cb_getAccessToken;

		/// <summary>
		/// The connector named in the Register attribute on AccessToken. The runtime calls it when
		/// registering natives for a subclass that overrides the getter, and the returned delegate
		/// routes Java's getAccessToken to n_GetAccessToken. JNINativeWrapper.CreateDelegate wraps
		/// the target so managed exceptions are handled at the JNI boundary instead of unwinding
		/// through native frames.
		/// </summary>
		static Delegate GetGetAccessTokenHandler()
		{
			if (cb_getAccessToken == null)
				cb_getAccessToken = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetAccessToken));
			return cb_getAccessToken;
		}

		/// <summary>
		/// Entry point for Java calling getAccessToken on an object whose peer overrides it. The
		/// this reference is only borrowed from the JNI frame, hence DoNotTransfer. The virtual
		/// property read picks up the override, and the result goes back as a new Java string local
		/// reference that JNI hands to the caller.
		/// </summary>
		static IntPtr n_GetAccessToken(IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<ObrevanSdkWrapper>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString(__this.AccessToken);
		}

		/// <summary>
		/// The getter calls Java virtually and converts the returned jstring into a C# string. Per
		/// the descriptor "()Ljava/lang/String;" it takes no arguments, so the argument pointer is
		/// null.
		/// </summary>
		public virtual unsafe string AccessToken {
			[Register("getAccessToken", "()Ljava/lang/String;", "GetGetAccessTokenHandler")]
			get {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getAccessToken.()Ljava/lang/String;", this, null);
				// TransferLocalRef lets GetString delete the local reference after copying its
				// characters. Without it, each read would leave one local reference behind in the
				// current JNI frame.
				return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Holds the cached delegate for getUserId, filled on first use by GetGetUserIdHandler.
		/// </summary>
		static Delegate cb_getUserId;

		static Delegate GetGetUserIdHandler()
		{
			if (cb_getUserId == null)
				cb_getUserId = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetUserId));
			return cb_getUserId;
		}

		/// <summary>
		/// Java-side entry for getUserId. It follows the same path as n_GetAccessToken: borrow
		/// this, read the overridable UserId property, return a fresh Java string.
		/// </summary>
		static IntPtr n_GetUserId(IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<ObrevanSdkWrapper>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString(__this.UserId);
		}

		/// <summary>
		/// Reads the user id from Java on every access, with no caching on the managed side, so
		/// each read makes a JNI round trip.
		/// </summary>
		public virtual unsafe string UserId {
			[Register("getUserId", "()Ljava/lang/String;", "GetGetUserIdHandler")]
			get {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getUserId.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Holds the cached delegate for getUserName, filled by GetGetUserNameHandler.
		/// </summary>
		static Delegate cb_getUserName;

		static Delegate GetGetUserNameHandler()
		{
			if (cb_getUserName == null)
				cb_getUserName = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetUserName));
			return cb_getUserName;
		}

		/// <summary>
		/// Java-side entry for getUserName. It marshals the result the same way as the other two
		/// string getters.
		/// </summary>
		static IntPtr n_GetUserName(IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<ObrevanSdkWrapper>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString(__this.UserName);
		}

		/// <summary>
		/// Like UserId, each read calls Java and copies the returned string. The local reference is
		/// released by TransferLocalRef.
		/// </summary>
		public virtual unsafe string UserName {
			[Register("getUserName", "()Ljava/lang/String;", "GetGetUserNameHandler")]
			get {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getUserName.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Turns a null argument into a null JNI reference, so Java receives null instead of the
		/// managed side throwing on .Handle. Every object argument in this class goes through this
		/// helper before it is packed.
		/// </summary>
		static IntPtr HandleOf(IJavaObject value)
		{
			return value == null ? IntPtr.Zero : value.Handle;
		}

		/// <summary>
		/// Holds the cached delegate for addKeyUpdateListener. The suffix spells out the Java
		/// parameter type so overloads of one Java name could each get their own field.
		/// </summary>
		static Delegate cb_addKeyUpdateListener_Lcom_ralvador_tapkeywrapperlib_Func_;

		/// <summary>
		/// The connector for addKeyUpdateListener. Its delegate type _JniMarshal_PPL_V reads as two
		/// pointers for env and this, one object parameter (L) and a void return (V), which matches
		/// n_AddKeyUpdateListener's three IntPtr parameters.
		/// </summary>
		static Delegate GetAddKeyUpdateListener_Lcom_ralvador_tapkeywrapperlib_Func_Handler()
		{
			if (cb_addKeyUpdateListener_Lcom_ralvador_tapkeywrapperlib_Func_ == null)
				cb_addKeyUpdateListener_Lcom_ralvador_tapkeywrapperlib_Func_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_AddKeyUpdateListener_Lcom_ralvador_tapkeywrapperlib_Func_));
			return cb_addKeyUpdateListener_Lcom_ralvador_tapkeywrapperlib_Func_;
		}

		/// <summary>
		/// Called from Java when a managed subclass overrides addKeyUpdateListener. The Func
		/// argument is wrapped as IFunc without taking ownership, because the reference belongs to
		/// the JNI call frame.
		/// </summary>
		static void n_AddKeyUpdateListener_Lcom_ralvador_tapkeywrapperlib_Func_(IntPtr jnienv, IntPtr native__this, IntPtr native_handler)
		{
			var __this = Java.Lang.Object.GetObject<ObrevanSdkWrapper>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var handler = Java.Lang.Object.GetObject<IFunc>(native_handler, JniHandleOwnership.DoNotTransfer);
			__this.AddKeyUpdateListener(handler);
		}

		/// <summary>
		/// Registers the handler with the Java object. The handler is passed as its Java reference,
		/// so Java code holds the Java object, not the managed wrapper itself.
		/// </summary>
		[Register("addKeyUpdateListener", "(Lcom/ralvador/tapkeywrapperlib/Func;)V", "GetAddKeyUpdateListener_Lcom_ralvador_tapkeywrapperlib_Func_Handler")]
		public virtual unsafe void AddKeyUpdateListener(IFunc handler)
		{
			try {
				// One slot, because the descriptor "(Lcom/ralvador/tapkeywrapperlib/Func;)V" has
				// exactly one parameter. The stack buffer is valid only for this call, which is
				// synchronous.
				JniArgumentValue* __args = stackalloc JniArgumentValue[1];
				__args[0] = new JniArgumentValue(HandleOf(handler));
				_members.InstanceMethods.InvokeVirtualVoidMethod("addKeyUpdateListener.(Lcom/ralvador/tapkeywrapperlib/Func;)V", this, __args);
			} finally {
				// Keeps the managed wrapper reachable until the JNI call has returned, so it
				// cannot be collected while Java is still reading the handle taken from it. Once
				// the call returns, keeping the listener alive is up to the references Java holds.
				GC.KeepAlive(handler);
			}
		}

		/// <summary>
		/// Holds the cached delegate for addLocksChangedListener.
		/// </summary>
		static Delegate cb_addLocksChangedListener_Lcom_ralvador_tapkeywrapperlib_Func_;

		static Delegate GetAddLocksChangedListener_Lcom_ralvador_tapkeywrapperlib_Func_Handler()
		{
			if (cb_addLocksChangedListener_Lcom_ralvador_tapkeywrapperlib_Func_ == null)
				cb_addLocksChangedListener_Lcom_ralvador_tapkeywrapperlib_Func_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_AddLocksChangedListener_Lcom_ralvador_tapkeywrapperlib_Func_));
			return cb_addLocksChangedListener_Lcom_ralvador_tapkeywrapperlib_Func_;
		}

		/// <summary>
		/// Java-side entry for addLocksChangedListener. It has the same shape as the key-update
		/// variant: borrow this and the handler, then call the virtual method.
		/// </summary>
		static void n_AddLocksChangedListener_Lcom_ralvador_tapkeywrapperlib_Func_(IntPtr jnienv, IntPtr native__this, IntPtr native_handler)
		{
			var __this = Java.Lang.Object.GetObject<ObrevanSdkWrapper>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var handler = Java.Lang.Object.GetObject<IFunc>(native_handler, JniHandleOwnership.DoNotTransfer);
			__this.AddLocksChangedListener(handler);
		}

		/// <summary>
		/// Forwards a locks-changed handler to Java, with the same one-slot marshalling and
		/// KeepAlive as AddKeyUpdateListener.
		/// </summary>
		[Register("addLocksChangedListener", "(Lcom/ralvador/tapkeywrapperlib/Func;)V", "GetAddLocksChangedListener_Lcom_ralvador_tapkeywrapperlib_Func_Handler")]
		public virtual unsafe void AddLocksChangedListener(IFunc handler)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue[1];
				__args[0] = new JniArgumentValue(HandleOf(handler));
				_members.InstanceMethods.InvokeVirtualVoidMethod("addLocksChangedListener.(Lcom/ralvador/tapkeywrapperlib/Func;)V", this, __args);
			} finally {
				GC.KeepAlive(handler);
			}
		}

		/// <summary>
		/// Holds the cached delegate for authenticate, whose Java signature takes a UserIdentity,
		/// two Func callbacks and one Action.
		/// </summary>
		static Delegate cb_authenticate_Lcom_ralvador_tapkeywrapperlib_UserIdentity_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Action_;

		static Delegate GetAuthenticate_Lcom_ralvador_tapkeywrapperlib_UserIdentity_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Action_Handler()
		{
			// _JniMarshal_PPLLLL_V means env, this, four object parameters and a void return. That
			// lines up with identity, onSuccess, onFailure and onFinally in n_Authenticate.
			if (cb_authenticate_Lcom_ralvador_tapkeywrapperlib_UserIdentity_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Action_ == null)
				cb_authenticate_Lcom_ralvador_tapkeywrapperlib_UserIdentity_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Action_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLLLL_V(n_Authenticate_Lcom_ralvador_tapkeywrapperlib_UserIdentity_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Action_));
			return cb_authenticate_Lcom_ralvador_tapkeywrapperlib_UserIdentity_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Action_;
		}

		/// <summary>
		/// Rebuilds all four arguments from borrowed references before calling the managed
		/// Authenticate. UserIdentity is wrapped as its concrete bound type, while the callbacks
		/// come in as interfaces.
		/// </summary>
		static void n_Authenticate_Lcom_ralvador_tapkeywrapperlib_UserIdentity_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Action_(IntPtr jnienv, IntPtr native__this, IntPtr native_identity, IntPtr native_onSuccess, IntPtr native_onFailure, IntPtr native_onFinally)
		{
			var __this = Java.Lang.Object.GetObject<ObrevanSdkWrapper>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var identity = Java.Lang.Object.GetObject<UserIdentity>(native_identity, JniHandleOwnership.DoNotTransfer);
			var onSuccess = Java.Lang.Object.GetObject<IFunc>(native_onSuccess, JniHandleOwnership.DoNotTransfer);
			var onFailure = Java.Lang.Object.GetObject<IFunc>(native_onFailure, JniHandleOwnership.DoNotTransfer);
			var onFinally = Java.Lang.Object.GetObject<IAction>(native_onFinally, JniHandleOwnership.DoNotTransfer);
			__this.Authenticate(identity, onSuccess, onFailure, onFinally);
		}

		/// <summary>
		/// Slots 0 to 3 must follow the descriptor's order: identity, success Func, failure Func,
		/// then Action. Swapping onSuccess and onFailure would still pass the JNI type check,
		/// because both are Func.
		/// </summary>
		[Register("authenticate", "(Lcom/ralvador/tapkeywrapperlib/UserIdentity;Lcom/ralvador/tapkeywrapperlib/Func;Lcom/ralvador/tapkeywrapperlib/Func;Lcom/ralvador/tapkeywrapperlib/Action;)V", "GetAuthenticate_Lcom_ralvador_tapkeywrapperlib_UserIdentity_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Action_Handler")]
		public virtual unsafe void Authenticate(UserIdentity identity, IFunc onSuccess, IFunc onFailure, IAction onFinally)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue[4];
				__args[0] = new JniArgumentValue(HandleOf(identity));
				__args[1] = new JniArgumentValue(HandleOf(onSuccess));
				__args[2] = new JniArgumentValue(HandleOf(onFailure));
				__args[3] = new JniArgumentValue(HandleOf(onFinally));
				_members.InstanceMethods.InvokeVirtualVoidMethod("authenticate.(Lcom/ralvador/tapkeywrapperlib/UserIdentity;Lcom/ralvador/tapkeywrapperlib/Func;Lcom/ralvador/tapkeywrapperlib/Func;Lcom/ralvador/tapkeywrapperlib/Action;)V", this, __args);
			} finally {
				// Each of the four wrappers is kept alive past the call, including identity, whose
				// handle was read before the Java method ran.
				GC.KeepAlive(identity);
				GC.KeepAlive(onSuccess);
				GC.KeepAlive(onFailure);
				GC.KeepAlive(onFinally);
			}
		}

		/// <summary>
		/// Holds the cached delegate for checkAppState, whose signature is two Func callbacks and
		/// one Action.
		/// </summary>
		static Delegate cb_checkAppState_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Action_;

		static Delegate GetCheckAppState_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Action_Handler()
		{
			if (cb_checkAppState_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Action_ == null)
				cb_checkAppState_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Action_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLLL_V(n_CheckAppState_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Action_));
			return cb_checkAppState_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Action_;
		}

		/// <summary>
		/// Java-side entry for checkAppState. The three callback references are borrowed from the
		/// JNI frame and wrapped without ownership.
		/// </summary>
		static void n_CheckAppState_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Action_(IntPtr jnienv, IntPtr native__this, IntPtr native_onFinish, IntPtr native_onException, IntPtr native_onFinally)
		{
			var __this = Java.Lang.Object.GetObject<ObrevanSdkWrapper>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var onFinish = Java.Lang.Object.GetObject<IFunc>(native_onFinish, JniHandleOwnership.DoNotTransfer);
			var onException = Java.Lang.Object.GetObject<IFunc>(native_onException, JniHandleOwnership.DoNotTransfer);
			var onFinally = Java.Lang.Object.GetObject<IAction>(native_onFinally, JniHandleOwnership.DoNotTransfer);
			__this.CheckAppState(onFinish, onException, onFinally);
		}

		/// <summary>
		/// Passes three callbacks: onFinish and onException are both Func and onFinally is an
		/// Action. As with Authenticate, only the order of the slots tells the two Func arguments
		/// apart.
		/// </summary>
		[Register("checkAppState", "(Lcom/ralvador/tapkeywrapperlib/Func;Lcom/ralvador/tapkeywrapperlib/Func;Lcom/ralvador/tapkeywrapperlib/Action;)V", "GetCheckAppState_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Action_Handler")]
		public virtual unsafe void CheckAppState(IFunc onFinish, IFunc onException, IAction onFinally)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue[3];
				__args[0] = new JniArgumentValue(HandleOf(onFinish));
				__args[1] = new JniArgumentValue(HandleOf(onException));
				__args[2] = new JniArgumentValue(HandleOf(onFinally));
				_members.InstanceMethods.InvokeVirtualVoidMethod("checkAppState.(Lcom/ralvador/tapkeywrapperlib/Func;Lcom/ralvador/tapkeywrapperlib/Func;Lcom/ralvador/tapkeywrapperlib/Action;)V", this, __args);
			} finally {
				GC.KeepAlive(onFinish);
				GC.KeepAlive(onException);
				GC.KeepAlive(onFinally);
			}
		}

		/// <summary>
		/// Holds the cached delegate for downloadFirmware, which takes three strings and then the
		/// usual Func, Func, Action triple.
		/// </summary>
		static Delegate cb_downloadFirmware_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Action_;

		static Delegate GetDownloadFirmware_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Action_Handler()
		{
			// _JniMarshal_PPLLLLLL_V: env, this, six object parameters, void. Java strings count
			// as L, which is why the three ids appear as IntPtr in n_DownloadFirmware.
			if (cb_downloadFirmware_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Action_ == null)
				cb_downloadFirmware_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Action_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLLLLLL_V(n_DownloadFirmware_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Action_));
			return cb_downloadFirmware_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Action_;
		}

		/// <summary>
		/// Java-side entry for downloadFirmware. It copies the three jstrings into C# strings
		/// before dispatching to the virtual method.
		/// </summary>
		static void n_DownloadFirmware_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Action_(IntPtr jnienv, IntPtr native__this, IntPtr native_userId, IntPtr native_physicalLockId, IntPtr native_firmwareInfoId, IntPtr native_onFinish, IntPtr native_onException, IntPtr native_onFinally)
		{
			var __this = Java.Lang.Object.GetObject<ObrevanSdkWrapper>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer copies the characters but leaves the caller's jstring reference alone,
			// because deleting a reference owned by the Java caller's frame would be an error.
			var userId = JNIEnv.GetString(native_userId, JniHandleOwnership.DoNotTransfer);
			var physicalLockId = JNIEnv.GetString(native_physicalLockId, JniHandleOwnership.DoNotTransfer);
			var firmwareInfoId = JNIEnv.GetString(native_firmwareInfoId, JniHandleOwnership.DoNotTransfer);
			var onFinish = Java.Lang.Object.GetObject<IFunc>(native_onFinish, JniHandleOwnership.DoNotTransfer);
			var onException = Java.Lang.Object.GetObject<IFunc>(native_onException, JniHandleOwnership.DoNotTransfer);
			var onFinally = Java.Lang.Object.GetObject<IAction>(native_onFinally, JniHandleOwnership.DoNotTransfer);
			__this.DownloadFirmware(userId, physicalLockId, firmwareInfoId, onFinish, onException, onFinally);
		}

		[Register("downloadFirmware", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/ralvador/tapkeywrapperlib/Func;Lcom/ralvador/tapkeywrapperlib/Func;Lcom/ralvador/tapkeywrapperlib/Action;)V", "GetDownloadFirmware_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Action_Handler")]
		public virtual unsafe void DownloadFirmware(string userId, string physicalLockId, string firmwareInfoId, IFunc onFinish, IFunc onException, IAction onFinally)
		{
			// Each C# string becomes a new Java string local reference before the call. These are
			// created outside the try so that the finally block deletes the ones that exist.
			IntPtr native_userId = JNIEnv.NewString(userId);
			IntPtr native_physicalLockId = JNIEnv.NewString(physicalLockId);
			IntPtr native_firmwareInfoId = JNIEnv.NewString(firmwareInfoId);
			try {
				// Six slots matching the descriptor: three strings at 0 to 2, then onFinish,
				// onException and onFinally at 3 to 5.
				JniArgumentValue* __args = stackalloc JniArgumentValue[6];
				__args[0] = new JniArgumentValue(native_userId);
				__args[1] = new JniArgumentValue(native_physicalLockId);
				__args[2] = new JniArgumentValue(native_firmwareInfoId);
				__args[3] = new JniArgumentValue(HandleOf(onFinish));
				__args[4] = new JniArgumentValue(HandleOf(onException));
				__args[5] = new JniArgumentValue(HandleOf(onFinally));
				_members.InstanceMethods.InvokeVirtualVoidMethod("downloadFirmware.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/ralvador/tapkeywrapperlib/Func;Lcom/ralvador/tapkeywrapperlib/Func;Lcom/ralvador/tapkeywrapperlib/Action;)V", this, __args);
			} finally {
				// Deletes the three local references made above. Without this, repeated calls on a
				// long-lived native thread would pile up local references until the JNI local
				// reference table overflows.
				JNIEnv.DeleteLocalRef(native_userId);
				JNIEnv.DeleteLocalRef(native_physicalLockId);
				JNIEnv.DeleteLocalRef(native_firmwareInfoId);
				GC.KeepAlive(onFinish);
				GC.KeepAlive(onException);
				GC.KeepAlive(onFinally);
			}
		}

		/// <summary>
		/// Holds the cached delegate for getLockState: one string id plus Func, Func, Action.
		/// </summary>
		static Delegate cb_getLockState_Ljava_lang_String_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Action_;

		static Delegate GetGetLockState_Ljava_lang_String_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Action_Handler()
		{
			if (cb_getLockState_Ljava_lang_String_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Action_ == null)
				cb_getLockState_Ljava_lang_String_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Action_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLLLL_V(n_GetLockState_Ljava_lang_String_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Action_));
			return cb_getLockState_Ljava_lang_String_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Action_;
		}

		/// <summary>
		/// Java-side entry for getLockState. It copies the lock id string and wraps the three
		/// callbacks without ownership.
		/// </summary>
		static void n_GetLockState_Ljava_lang_String_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Action_(IntPtr jnienv, IntPtr native__this, IntPtr native_physicalLockId, IntPtr native_onFinish, IntPtr native_onException, IntPtr native_onFinally)
		{
			var __this = Java.Lang.Object.GetObject<ObrevanSdkWrapper>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var physicalLockId = JNIEnv.GetString(native_physicalLockId, JniHandleOwnership.DoNotTransfer);
			var onFinish = Java.Lang.Object.GetObject<IFunc>(native_onFinish, JniHandleOwnership.DoNotTransfer);
			var onException = Java.Lang.Object.GetObject<IFunc>(native_onException, JniHandleOwnership.DoNotTransfer);
			var onFinally = Java.Lang.Object.GetObject<IAction>(native_onFinally, JniHandleOwnership.DoNotTransfer);
			__this.GetLockState(physicalLockId, onFinish, onException, onFinally);
		}

		/// <summary>
		/// Asks Java for a lock's state by id. This method returns nothing itself, and any outcome
		/// is left to the passed callbacks.
		/// </summary>
		[Register("getLockState", "(Ljava/lang/String;Lcom/ralvador/tapkeywrapperlib/Func;Lcom/ralvador/tapkeywrapperlib/Func;Lcom/ralvador/tapkeywrapperlib/Action;)V", "GetGetLockState_Ljava_lang_String_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Action_Handler")]
		public virtual unsafe void GetLockState(string physicalLockId, IFunc onFinish, IFunc onException, IAction onFinally)
		{
			// A single Java string is created for the id and deleted in the finally below.
			IntPtr native_physicalLockId = JNIEnv.NewString(physicalLockId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue[4];
				__args[0] = new JniArgumentValue(native_physicalLockId);
				__args[1] = new JniArgumentValue(HandleOf(onFinish));
				__args[2] = new JniArgumentValue(HandleOf(onException));
				__args[3] = new JniArgumentValue(HandleOf(onFinally));
				_members.InstanceMethods.InvokeVirtualVoidMethod("getLockState.(Ljava/lang/String;Lcom/ralvador/tapkeywrapperlib/Func;Lcom/ralvador/tapkeywrapperlib/Func;Lcom/ralvador/tapkeywrapperlib/Action;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef(native_physicalLockId);
				GC.KeepAlive(onFinish);
				GC.KeepAlive(onException);
				GC.KeepAlive(onFinally);
			}
		}

		/// <summary>
		/// Holds the cached delegate for init, the only forwarded method here that takes an Android
		/// Application and returns an object.
		/// </summary>
		static Delegate cb_init_Landroid_app_Application_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Func_;

		static Delegate GetInit_Landroid_app_Application_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Func_Handler()
		{
			// The marshal type ends in _L, an object return, so n_Init returns an IntPtr. Its six
			// L parameters are application, the three strings and the two Func callbacks.
			if (cb_init_Landroid_app_Application_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Func_ == null)
				cb_init_Landroid_app_Application_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Func_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLLLLLL_L(n_Init_Landroid_app_Application_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Func_));
			return cb_init_Landroid_app_Application_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Func_;
		}

		/// <summary>
		/// Java-side entry for init. The Application is wrapped as its bound Android type, and the
		/// three strings are copied.
		/// </summary>
		static IntPtr n_Init_Landroid_app_Application_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Func_(IntPtr jnienv, IntPtr native__this, IntPtr native_application, IntPtr native_serviceBaseUri, IntPtr native_tenantId, IntPtr native_bleUuid, IntPtr native_funcGetAccessToken, IntPtr native_funcGetAccessTokenFailed)
		{
			var __this = Java.Lang.Object.GetObject<ObrevanSdkWrapper>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var application = Java.Lang.Object.GetObject<Android.App.Application>(native_application, JniHandleOwnership.DoNotTransfer);
			var serviceBaseUri = JNIEnv.GetString(native_serviceBaseUri, JniHandleOwnership.DoNotTransfer);
			var tenantId = JNIEnv.GetString(native_tenantId, JniHandleOwnership.DoNotTransfer);
			var bleUuid = JNIEnv.GetString(native_bleUuid, JniHandleOwnership.DoNotTransfer);
			var funcGetAccessToken = Java.Lang.Object.GetObject<IFunc>(native_funcGetAccessToken, JniHandleOwnership.DoNotTransfer);
			var funcGetAccessTokenFailed = Java.Lang.Object.GetObject<IFunc>(native_funcGetAccessTokenFailed, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle turns the managed Status result into a new local reference for Java
			// to receive as the return value.
			return JNIEnv.ToLocalJniHandle(__this.Init(application, serviceBaseUri, tenantId, bleUuid, funcGetAccessToken, funcGetAccessTokenFailed));
		}

		/// <summary>
		/// Passes the Application, base URI, tenant id, bleUuid and two Func callbacks to Java and
		/// returns its Status result as a managed wrapper. The two Func arguments are named for
		/// access-token retrieval and its failure.
		/// </summary>
		[Register("init", "(Landroid/app/Application;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/ralvador/tapkeywrapperlib/Func;Lcom/ralvador/tapkeywrapperlib/Func;)Lcom/ralvador/tapkeywrapperlib/Status;", "GetInit_Landroid_app_Application_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Func_Handler")]
		public virtual unsafe Status Init(Android.App.Application application, string serviceBaseUri, string tenantId, string bleUuid, IFunc funcGetAccessToken, IFunc funcGetAccessTokenFailed)
		{
			// Three local Java strings are made before the try, and the finally deletes them even
			// when the return inside the try runs.
			IntPtr native_serviceBaseUri = JNIEnv.NewString(serviceBaseUri);
			IntPtr native_tenantId = JNIEnv.NewString(tenantId);
			IntPtr native_bleUuid = JNIEnv.NewString(bleUuid);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue[6];
				// Slot 0 is the Application object, not a string. Slots 1 to 3 hold the strings in
				// descriptor order: base URI, tenant id, bleUuid.
				__args[0] = new JniArgumentValue(HandleOf(application));
				__args[1] = new JniArgumentValue(native_serviceBaseUri);
				__args[2] = new JniArgumentValue(native_tenantId);
				__args[3] = new JniArgumentValue(native_bleUuid);
				__args[4] = new JniArgumentValue(HandleOf(funcGetAccessToken));
				__args[5] = new JniArgumentValue(HandleOf(funcGetAccessTokenFailed));
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("init.(Landroid/app/Application;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/ralvador/tapkeywrapperlib/Func;Lcom/ralvador/tapkeywrapperlib/Func;)Lcom/ralvador/tapkeywrapperlib/Status;", this, __args);
				// TransferLocalRef lets the Status wrapper take over the returned local reference.
				// The finally block below runs after this wrapping, so the string references are
				// deleted only once the result is safely held.
				return Java.Lang.Object.GetObject<Status>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef(native_serviceBaseUri);
				JNIEnv.DeleteLocalRef(native_tenantId);
				JNIEnv.DeleteLocalRef(native_bleUuid);
				// The Application wrapper is kept alive along with the two callbacks, because its
				// handle was read into slot 0 before the call.
				GC.KeepAlive(application);
				GC.KeepAlive(funcGetAccessToken);
				GC.KeepAlive(funcGetAccessTokenFailed);
			}
		}

		/// <summary>
		/// Holds the cached delegate for isLockNearby, the only member here with a boolean result.
		/// </summary>
		static Delegate cb_isLockNearby_Ljava_lang_String_;

		static Delegate GetIsLockNearby_Ljava_lang_String_Handler()
		{
			// _JniMarshal_PPL_Z: env, this, one object parameter, and Z for a JNI boolean return.
			// This matches n_IsLockNearby's bool return type.
			if (cb_isLockNearby_Ljava_lang_String_ == null)
				cb_isLockNearby_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_Z(n_IsLockNearby_Ljava_lang_String_));
			return cb_isLockNearby_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-side entry for isLockNearby. It copies the id and returns the managed answer as the
		/// JNI boolean.
		/// </summary>
		static bool n_IsLockNearby_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_physicalLockId)
		{
			var __this = Java.Lang.Object.GetObject<ObrevanSdkWrapper>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var physicalLockId = JNIEnv.GetString(native_physicalLockId, JniHandleOwnership.DoNotTransfer);
			return __this.IsLockNearby(physicalLockId);
		}

		/// <summary>
		/// Returns Java's boolean for the given lock id. The method uses InvokeVirtualBooleanMethod
		/// because the descriptor ends in Z.
		/// </summary>
		[Register("isLockNearby", "(Ljava/lang/String;)Z", "GetIsLockNearby_Ljava_lang_String_Handler")]
		public virtual unsafe bool IsLockNearby(string physicalLockId)
		{
			IntPtr native_physicalLockId = JNIEnv.NewString(physicalLockId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue[1];
				__args[0] = new JniArgumentValue(native_physicalLockId);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod("isLockNearby.(Ljava/lang/String;)Z", this, __args);
			} finally {
				// Runs after the boolean has been read, so the id's local reference is released on
				// both the normal and the exception path.
				JNIEnv.DeleteLocalRef(native_physicalLockId);
			}
		}

		/// <summary>
		/// Holds the cached delegate for logout, a no-argument void method.
		/// </summary>
		static Delegate cb_logout;

		static Delegate GetLogoutHandler()
		{
			if (cb_logout == null)
				cb_logout = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_Logout));
			return cb_logout;
		}

		/// <summary>
		/// Java-side entry for logout. With no parameters, it only resolves the peer and calls the
		/// virtual method.
		/// </summary>
		static void n_Logout(IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<ObrevanSdkWrapper>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Logout();
		}

		[Register("logout", "()V", "GetLogoutHandler")]
		public virtual unsafe void Logout()
		{
			// A null argument pointer is enough because "()V" declares no parameters.
			_members.InstanceMethods.InvokeVirtualVoidMethod("logout.()V", this, null);
		}

		/// <summary>
		/// Holds the cached delegate for pollForNotificationsEx, which uses the Func, Func, Action
		/// triple.
		/// </summary>
		static Delegate cb_pollForNotificationsEx_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Action_;

		static Delegate GetPollForNotificationsEx_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Action_Handler()
		{
			if (cb_pollForNotificationsEx_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Action_ == null)
				cb_pollForNotificationsEx_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Action_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLLL_V(n_PollForNotificationsEx_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Action_));
			return cb_pollForNotificationsEx_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Action_;
		}

		/// <summary>
		/// Java-side entry for pollForNotificationsEx, which wraps onSuccess, onFailure and
		/// onFinally without ownership.
		/// </summary>
		static void n_PollForNotificationsEx_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Action_(IntPtr jnienv, IntPtr native__this, IntPtr native_onSuccess, IntPtr native_onFailure, IntPtr native_onFinally)
		{
			var __this = Java.Lang.Object.GetObject<ObrevanSdkWrapper>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var onSuccess = Java.Lang.Object.GetObject<IFunc>(native_onSuccess, JniHandleOwnership.DoNotTransfer);
			var onFailure = Java.Lang.Object.GetObject<IFunc>(native_onFailure, JniHandleOwnership.DoNotTransfer);
			var onFinally = Java.Lang.Object.GetObject<IAction>(native_onFinally, JniHandleOwnership.DoNotTransfer);
			__this.PollForNotificationsEx(onSuccess, onFailure, onFinally);
		}

		/// <summary>
		/// Forwards the three callbacks in descriptor order. Like CheckAppState, it returns nothing
		/// directly.
		/// </summary>
		[Register("pollForNotificationsEx", "(Lcom/ralvador/tapkeywrapperlib/Func;Lcom/ralvador/tapkeywrapperlib/Func;Lcom/ralvador/tapkeywrapperlib/Action;)V", "GetPollForNotificationsEx_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Action_Handler")]
		public virtual unsafe void PollForNotificationsEx(IFunc onSuccess, IFunc onFailure, IAction onFinally)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue[3];
				__args[0] = new JniArgumentValue(HandleOf(onSuccess));
				__args[1] = new JniArgumentValue(HandleOf(onFailure));
				__args[2] = new JniArgumentValue(HandleOf(onFinally));
				_members.InstanceMethods.InvokeVirtualVoidMethod("pollForNotificationsEx.(Lcom/ralvador/tapkeywrapperlib/Func;Lcom/ralvador/tapkeywrapperlib/Func;Lcom/ralvador/tapkeywrapperlib/Action;)V", this, __args);
			} finally {
				GC.KeepAlive(onSuccess);
				GC.KeepAlive(onFailure);
				GC.KeepAlive(onFinally);
			}
		}

		/// <summary>
		/// Holds the cached delegate for queryLocalKeys.
		/// </summary>
		static Delegate cb_queryLocalKeys_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Action_;

		static Delegate GetQueryLocalKeys_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Action_Handler()
		{
			if (cb_queryLocalKeys_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Action_ == null)
				cb_queryLocalKeys_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Action_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLLL_V(n_QueryLocalKeys_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Action_));
			return cb_queryLocalKeys_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Action_;
		}

		/// <summary>
		/// Java-side entry for queryLocalKeys, mirroring n_CheckAppState with its own method name.
		/// </summary>
		static void n_QueryLocalKeys_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Action_(IntPtr jnienv, IntPtr native__this, IntPtr native_onFinish, IntPtr native_onException, IntPtr native_onFinally)
		{
			var __this = Java.Lang.Object.GetObject<ObrevanSdkWrapper>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var onFinish = Java.Lang.Object.GetObject<IFunc>(native_onFinish, JniHandleOwnership.DoNotTransfer);
			var onException = Java.Lang.Object.GetObject<IFunc>(native_onException, JniHandleOwnership.DoNotTransfer);
			var onFinally = Java.Lang.Object.GetObject<IAction>(native_onFinally, JniHandleOwnership.DoNotTransfer);
			__this.QueryLocalKeys(onFinish, onException, onFinally);
		}

		/// <summary>
		/// Forwards onFinish, onException and onFinally to Java's queryLocalKeys. Only the
		/// KeepAlive calls in the finally block do cleanup here, since no strings are created.
		/// </summary>
		[Register("queryLocalKeys", "(Lcom/ralvador/tapkeywrapperlib/Func;Lcom/ralvador/tapkeywrapperlib/Func;Lcom/ralvador/tapkeywrapperlib/Action;)V", "GetQueryLocalKeys_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Action_Handler")]
		public virtual unsafe void QueryLocalKeys(IFunc onFinish, IFunc onException, IAction onFinally)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue[3];
				__args[0] = new JniArgumentValue(HandleOf(onFinish));
				__args[1] = new JniArgumentValue(HandleOf(onException));
				__args[2] = new JniArgumentValue(HandleOf(onFinally));
				_members.InstanceMethods.InvokeVirtualVoidMethod("queryLocalKeys.(Lcom/ralvador/tapkeywrapperlib/Func;Lcom/ralvador/tapkeywrapperlib/Func;Lcom/ralvador/tapkeywrapperlib/Action;)V", this, __args);
			} finally {
				GC.KeepAlive(onFinish);
				GC.KeepAlive(onException);
				GC.KeepAlive(onFinally);
			}
		}

		/// <summary>
		/// Holds the cached delegate for removeKeyUpdateListener.
		/// </summary>
		static Delegate cb_removeKeyUpdateListener_Lcom_ralvador_tapkeywrapperlib_Func_;

		static Delegate GetRemoveKeyUpdateListener_Lcom_ralvador_tapkeywrapperlib_Func_Handler()
		{
			if (cb_removeKeyUpdateListener_Lcom_ralvador_tapkeywrapperlib_Func_ == null)
				cb_removeKeyUpdateListener_Lcom_ralvador_tapkeywrapperlib_Func_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_RemoveKeyUpdateListener_Lcom_ralvador_tapkeywrapperlib_Func_));
			return cb_removeKeyUpdateListener_Lcom_ralvador_tapkeywrapperlib_Func_;
		}

		/// <summary>
		/// Java-side entry for removeKeyUpdateListener, with the same shape as the add variant.
		/// </summary>
		static void n_RemoveKeyUpdateListener_Lcom_ralvador_tapkeywrapperlib_Func_(IntPtr jnienv, IntPtr native__this, IntPtr native_handler)
		{
			var __this = Java.Lang.Object.GetObject<ObrevanSdkWrapper>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var handler = Java.Lang.Object.GetObject<IFunc>(native_handler, JniHandleOwnership.DoNotTransfer);
			__this.RemoveKeyUpdateListener(handler);
		}

		/// <summary>
		/// Passes the handler's Java reference to Java's removeKeyUpdateListener. Whether a handler
		/// is found and removed is decided on the Java side from that reference.
		/// </summary>
		[Register("removeKeyUpdateListener", "(Lcom/ralvador/tapkeywrapperlib/Func;)V", "GetRemoveKeyUpdateListener_Lcom_ralvador_tapkeywrapperlib_Func_Handler")]
		public virtual unsafe void RemoveKeyUpdateListener(IFunc handler)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue[1];
				__args[0] = new JniArgumentValue(HandleOf(handler));
				_members.InstanceMethods.InvokeVirtualVoidMethod("removeKeyUpdateListener.(Lcom/ralvador/tapkeywrapperlib/Func;)V", this, __args);
			} finally {
				GC.KeepAlive(handler);
			}
		}

		/// <summary>
		/// Holds the cached delegate for removeLocksChangedListener.
		/// </summary>
		static Delegate cb_removeLocksChangedListener_Lcom_ralvador_tapkeywrapperlib_Func_;

		static Delegate GetRemoveLocksChangedListener_Lcom_ralvador_tapkeywrapperlib_Func_Handler()
		{
			if (cb_removeLocksChangedListener_Lcom_ralvador_tapkeywrapperlib_Func_ == null)
				cb_removeLocksChangedListener_Lcom_ralvador_tapkeywrapperlib_Func_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_RemoveLocksChangedListener_Lcom_ralvador_tapkeywrapperlib_Func_));
			return cb_removeLocksChangedListener_Lcom_ralvador_tapkeywrapperlib_Func_;
		}

		/// <summary>
		/// Java-side entry for removeLocksChangedListener. It borrows this and the handler
		/// reference.
		/// </summary>
		static void n_RemoveLocksChangedListener_Lcom_ralvador_tapkeywrapperlib_Func_(IntPtr jnienv, IntPtr native__this, IntPtr native_handler)
		{
			var __this = Java.Lang.Object.GetObject<ObrevanSdkWrapper>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var handler = Java.Lang.Object.GetObject<IFunc>(native_handler, JniHandleOwnership.DoNotTransfer);
			__this.RemoveLocksChangedListener(handler);
		}

		/// <summary>
		/// Counterpart of AddLocksChangedListener, using the same one-slot marshalling and
		/// KeepAlive.
		/// </summary>
		[Register("removeLocksChangedListener", "(Lcom/ralvador/tapkeywrapperlib/Func;)V", "GetRemoveLocksChangedListener_Lcom_ralvador_tapkeywrapperlib_Func_Handler")]
		public virtual unsafe void RemoveLocksChangedListener(IFunc handler)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue[1];
				__args[0] = new JniArgumentValue(HandleOf(handler));
				_members.InstanceMethods.InvokeVirtualVoidMethod("removeLocksChangedListener.(Lcom/ralvador/tapkeywrapperlib/Func;)V", this, __args);
			} finally {
				GC.KeepAlive(handler);
			}
		}

		/// <summary>
		/// Holds the cached delegate for startScan.
		/// </summary>
		static Delegate cb_startScan;

		static Delegate GetStartScanHandler()
		{
			if (cb_startScan == null)
				cb_startScan = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_StartScan));
			return cb_startScan;
		}

		/// <summary>
		/// Java-side entry for startScan, with no arguments to marshal.
		/// </summary>
		static void n_StartScan(IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<ObrevanSdkWrapper>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StartScan();
		}

		[Register("startScan", "()V", "GetStartScanHandler")]
		public virtual unsafe void StartScan()
		{
			// Calls Java's startScan with no arguments. Nothing is created, so there is no
			// try/finally.
			_members.InstanceMethods.InvokeVirtualVoidMethod("startScan.()V", this, null);
		}

		/// <summary>
		/// Holds the cached delegate for stopScan.
		/// </summary>
		static Delegate cb_stopScan;

		static Delegate GetStopScanHandler()
		{
			if (cb_stopScan == null)
				cb_stopScan = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_StopScan));
			return cb_stopScan;
		}

		/// <summary>
		/// Java-side entry for stopScan, mirroring n_StartScan.
		/// </summary>
		static void n_StopScan(IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<ObrevanSdkWrapper>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StopScan();
		}

		[Register("stopScan", "()V", "GetStopScanHandler")]
		public virtual unsafe void StopScan()
		{
			// Calls Java's stopScan with no arguments. Like StartScan, it needs no cleanup.
			_members.InstanceMethods.InvokeVirtualVoidMethod("stopScan.()V", this, null);
		}

		/// <summary>
		/// Holds the cached delegate for triggerLock: two strings followed by Func, Func, Action.
		/// </summary>
		static Delegate cb_triggerLock_Ljava_lang_String_Ljava_lang_String_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Action_;

		static Delegate GetTriggerLock_Ljava_lang_String_Ljava_lang_String_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Action_Handler()
		{
			// _JniMarshal_PPLLLLL_V: env, this, five object parameters, void. These are the lock
			// id, custom command and three callbacks.
			if (cb_triggerLock_Ljava_lang_String_Ljava_lang_String_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Action_ == null)
				cb_triggerLock_Ljava_lang_String_Ljava_lang_String_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Action_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLLLLL_V(n_TriggerLock_Ljava_lang_String_Ljava_lang_String_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Action_));
			return cb_triggerLock_Ljava_lang_String_Ljava_lang_String_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Action_;
		}

		/// <summary>
		/// Java-side entry for triggerLock. It copies both strings and wraps the three callbacks
		/// before the virtual call.
		/// </summary>
		static void n_TriggerLock_Ljava_lang_String_Ljava_lang_String_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Action_(IntPtr jnienv, IntPtr native__this, IntPtr native_physicalLockId, IntPtr native_customCommand, IntPtr native_onFinish, IntPtr native_onException, IntPtr native_onFinally)
		{
			var __this = Java.Lang.Object.GetObject<ObrevanSdkWrapper>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var physicalLockId = JNIEnv.GetString(native_physicalLockId, JniHandleOwnership.DoNotTransfer);
			var customCommand = JNIEnv.GetString(native_customCommand, JniHandleOwnership.DoNotTransfer);
			var onFinish = Java.Lang.Object.GetObject<IFunc>(native_onFinish, JniHandleOwnership.DoNotTransfer);
			var onException = Java.Lang.Object.GetObject<IFunc>(native_onException, JniHandleOwnership.DoNotTransfer);
			var onFinally = Java.Lang.Object.GetObject<IAction>(native_onFinally, JniHandleOwnership.DoNotTransfer);
			__this.TriggerLock(physicalLockId, customCommand, onFinish, onException, onFinally);
		}

		/// <summary>
		/// Sends a lock id and a custom command string to Java's triggerLock along with the
		/// callbacks.
		/// </summary>
		[Register("triggerLock", "(Ljava/lang/String;Ljava/lang/String;Lcom/ralvador/tapkeywrapperlib/Func;Lcom/ralvador/tapkeywrapperlib/Func;Lcom/ralvador/tapkeywrapperlib/Action;)V", "GetTriggerLock_Ljava_lang_String_Ljava_lang_String_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Action_Handler")]
		public virtual unsafe void TriggerLock(string physicalLockId, string customCommand, IFunc onFinish, IFunc onException, IAction onFinally)
		{
			// Two local Java strings are made here, and both are deleted in the finally block.
			IntPtr native_physicalLockId = JNIEnv.NewString(physicalLockId);
			IntPtr native_customCommand = JNIEnv.NewString(customCommand);
			try {
				// Slot order: 0 lock id, 1 custom command, 2 onFinish, 3 onException, 4 onFinally.
				// The two strings have the same JNI type, so swapping them would go unnoticed by
				// JNI.
				JniArgumentValue* __args = stackalloc JniArgumentValue[5];
				__args[0] = new JniArgumentValue(native_physicalLockId);
				__args[1] = new JniArgumentValue(native_customCommand);
				__args[2] = new JniArgumentValue(HandleOf(onFinish));
				__args[3] = new JniArgumentValue(HandleOf(onException));
				__args[4] = new JniArgumentValue(HandleOf(onFinally));
				_members.InstanceMethods.InvokeVirtualVoidMethod("triggerLock.(Ljava/lang/String;Ljava/lang/String;Lcom/ralvador/tapkeywrapperlib/Func;Lcom/ralvador/tapkeywrapperlib/Func;Lcom/ralvador/tapkeywrapperlib/Action;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef(native_physicalLockId);
				JNIEnv.DeleteLocalRef(native_customCommand);
				GC.KeepAlive(onFinish);
				GC.KeepAlive(onException);
				GC.KeepAlive(onFinally);
			}
		}

		static Delegate cb_upgradeFirmware_Ljava_lang_String_Lcom_ralvador_tapkeywrapperlib_FirmwarePackage_ILcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Action_;

		static Delegate GetUpgradeFirmware_Ljava_lang_String_Lcom_ralvador_tapkeywrapperlib_FirmwarePackage_ILcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Action_Handler()
		{
			if (cb_upgradeFirmware_Ljava_lang_String_Lcom_ralvador_tapkeywrapperlib_FirmwarePackage_ILcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Action_ == null)
				cb_upgradeFirmware_Ljava_lang_String_Lcom_ralvador_tapkeywrapperlib_FirmwarePackage_ILcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Action_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLLILLL_V(n_UpgradeFirmware_Ljava_lang_String_Lcom_ralvador_tapkeywrapperlib_FirmwarePackage_ILcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Action_));
			return cb_upgradeFirmware_Ljava_lang_String_Lcom_ralvador_tapkeywrapperlib_FirmwarePackage_ILcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Action_;
		}

		/// <summary>
		/// Java-side entry for upgradeFirmware. chunkIndex arrives as a plain int and needs no
		/// wrapping, while the FirmwarePackage is wrapped as its bound type.
		/// </summary>
		static void n_UpgradeFirmware_Ljava_lang_String_Lcom_ralvador_tapkeywrapperlib_FirmwarePackage_ILcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Action_(IntPtr jnienv, IntPtr native__this, IntPtr native_physicalLockId, IntPtr native_firmwarePackage, int chunkIndex, IntPtr native_onProgress, IntPtr native_onException, IntPtr native_onFinally)
		{
			var __this = Java.Lang.Object.GetObject<ObrevanSdkWrapper>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var physicalLockId = JNIEnv.GetString(native_physicalLockId, JniHandleOwnership.DoNotTransfer);
			var firmwarePackage = Java.Lang.Object.GetObject<FirmwarePackage>(native_firmwarePackage, JniHandleOwnership.DoNotTransfer);
			var onProgress = Java.Lang.Object.GetObject<IFunc>(native_onProgress, JniHandleOwnership.DoNotTransfer);
			var onException = Java.Lang.Object.GetObject<IFunc>(native_onException, JniHandleOwnership.DoNotTransfer);
			var onFinally = Java.Lang.Object.GetObject<IAction>(native_onFinally, JniHandleOwnership.DoNotTransfer);
			__this.UpgradeFirmware(physicalLockId, firmwarePackage, chunkIndex, onProgress, onException, onFinally);
		}

		/// <summary>
		/// Forwards one step of a firmware upgrade, identified by lock id, package and chunk index,
		/// with progress, exception and finally callbacks.
		/// </summary>
		[Register("upgradeFirmware", "(Ljava/lang/String;Lcom/ralvador/tapkeywrapperlib/FirmwarePackage;ILcom/ralvador/tapkeywrapperlib/Func;Lcom/ralvador/tapkeywrapperlib/Func;Lcom/ralvador/tapkeywrapperlib/Action;)V", "GetUpgradeFirmware_Ljava_lang_String_Lcom_ralvador_tapkeywrapperlib_FirmwarePackage_ILcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Func_Lcom_ralvador_tapkeywrapperlib_Action_Handler")]
		public virtual unsafe void UpgradeFirmware(string physicalLockId, FirmwarePackage firmwarePackage, int chunkIndex, IFunc onProgress, IFunc onException, IAction onFinally)
		{
			IntPtr native_physicalLockId = JNIEnv.NewString(physicalLockId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue[6];
				__args[0] = new JniArgumentValue(native_physicalLockId);
				__args[1] = new JniArgumentValue(HandleOf(firmwarePackage));
				__args[2] = new JniArgumentValue(chunkIndex);
				__args[3] = new JniArgumentValue(HandleOf(onProgress));
				__args[4] = new JniArgumentValue(HandleOf(onException));
				__args[5] = new JniArgumentValue(HandleOf(onFinally));
				_members.InstanceMethods.InvokeVirtualVoidMethod("upgradeFirmware.(Ljava/lang/String;Lcom/ralvador/tapkeywrapperlib/FirmwarePackage;ILcom/ralvador/tapkeywrapperlib/Func;Lcom/ralvador/tapkeywrapperlib/Func;Lcom/ralvador/tapkeywrapperlib/Action;)V", this, __args);
			} finally {
				// Only the lock id needed a local reference. The int needs no cleanup, and the
				// object arguments are only kept alive.
				JNIEnv.DeleteLocalRef(native_physicalLockId);
				GC.KeepAlive(firmwarePackage);
				GC.KeepAlive(onProgress);
				GC.KeepAlive(onException);
				GC.KeepAlive(onFinally);
			}
		}
	}
}
