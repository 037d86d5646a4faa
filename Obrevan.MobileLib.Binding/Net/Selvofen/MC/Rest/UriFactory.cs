/*
 * Lets managed code call a Java class that turns identifiers into absolute endpoint URL strings,
 * and lets Java callers reach managed overrides of those same methods. Each URL member turns its
 * managed arguments into JNI values, places them in a stack-allocated argument block, and invokes
 * the Java method through the shared _members table. It then copies the returned Java string into
 * a managed string and deletes any local references it created in a finally block. In the other
 * direction, each virtual URL member has a static n_ callback, reached through a lazily cached
 * delegate from the handler method named in its Register attribute. That callback wraps the Java
 * receiver and arguments, calls the virtual member, and returns a new Java string. A Java object
 * is created by one of the two public constructors, or an existing one is wrapped by the protected
 * constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Selvofen.MC.Rest;

/// <summary>
/// <para>Helper class to create absolute endpoint urls.</para>
/// </summary>
/// <java-name>net/selvofen/mc/rest/UriFactory</java-name>
[global::Android.Runtime.Register ("net/selvofen/mc/rest/UriFactory", DoNotGenerateAcw = true)]
public class UriFactory : global::Java.Lang.Object {

	/// <summary>
	/// Handle of the Java class object for this type, read from the shared _members table. It is
	/// the same value ThresholdClass returns, so both always describe one Java class.
	/// </summary>
	internal new static nint class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	/// <summary>
	/// Returns the single static _members instance, so every UriFactory instance, and every managed
	/// subclass that does not replace this property, shares one cache of resolved Java method IDs.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		// The runtime resolves every Java method and constructor of this class through this
		// object, so it must describe net/selvofen/mc/rest/UriFactory.
		get { return _members; }
	}

	/// <summary>
	/// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and managed
	/// type this wrapper corresponds to. The runtime compares an instance's real type against them
	/// when it decides how calls and activation are handled.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override nint ThresholdClass {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	/// <summary>
	/// Always typeof(UriFactory), taken from _members, so for a managed subclass it differs from
	/// GetType(). That difference is what marks an instance as a subclass rather than a plain
	/// wrapper.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		get {
			return _members.ManagedPeerType;
		}
	}

	/// <summary>
	/// Wraps a Java object that already exists, such as one returned from Java code or one the
	/// runtime activates. No Java constructor runs here; transfer states whether this wrapper takes
	/// over the reference it is given.
	/// </summary>
	protected UriFactory (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

	/// <summary>
	/// Shared description of the Java class, keyed by its JNI class name and tied to the managed
	/// type. The class handle and every method ID lookup come from here, so the JNI name must match
	/// the Java class exactly or the first call that needs it fails.
	/// </summary>
	static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("net/selvofen/mc/rest/UriFactory", typeof (UriFactory));

	// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.rest']/class[@name='UriFactory']/constructor[@name='UriFactory' and count(parameter)=1 and parameter[1][@type='com.obrevan.mobile.ObrevanEndpointConfig']]"
	[global::Android.Runtime.Register (".ctor", "(Lcom/obrevan/mobile/ObrevanEndpointConfig;)V", "")]
	public unsafe UriFactory (global::Com.Obrevan.Mobile.IObrevanEndpointConfig config)
		: base (
			global::System.IntPtr.Zero,
			global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
	{
		// The base constructor was given IntPtr.Zero, so Handle is normally still zero here. It is
		// non-zero only when the runtime has already bound this instance to a Java object;
		// building a second Java object would leave two peers for one managed instance, so the
		// constructor stops.
		if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
			return;

		// JNI signature of the Java constructor: one config object argument and a void result,
		// shown by the trailing V.
		const string __id = "(Lcom/obrevan/mobile/ObrevanEndpointConfig;)V";
		try {
			// A single argument slot on the stack; it lives only for the duration of this call and
			// needs no freeing.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null config becomes a null Java reference. Otherwise the handle of the config's
			// existing Java object is passed as is, so no new local reference is created and none
			// has to be deleted later.
			__args [0] = new JniArgumentValue ((config == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) config).Handle);
			// Passing GetType() rather than typeof(UriFactory) lets the runtime allocate the Java
			// class that matches a managed subclass, so Java sees that subclass's overrides.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
			// Binds the new Java reference to this wrapper before the Java constructor runs.
			// TransferLocalRef hands ownership of the local reference to the wrapper, so nothing
			// else may delete it.
			SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor with the same argument block on the object just allocated.
			// It comes after SetHandle, so any call the constructor makes back into an overridden
			// member already finds this managed instance.
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		} finally {
			// Keeps config, and with it the Java object whose handle was placed in the argument
			// slot, reachable until the Java constructor has returned. Without it, config could be
			// collected once its handle had been read.
			global::System.GC.KeepAlive (config);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.rest']/class[@name='UriFactory']/constructor[@name='UriFactory' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
	[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
	public unsafe UriFactory (string? baseUri, string? tenantId)
		: base (
			global::System.IntPtr.Zero,
			global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
	{
		// Same early return as the config constructor: an instance already bound to a Java object
		// must not build another.
		if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
			return;

		// Both managed strings are copied into new Java string local references before the try
		// block. The finally block below deletes them whether or not the Java constructor throws.
		global::System.IntPtr native_baseUri = global::Android.Runtime.JNIEnv.NewString (baseUri);
		global::System.IntPtr native_tenantId = global::Android.Runtime.JNIEnv.NewString (tenantId);
		// The signature fixes the slot order: slot 0 holds baseUri and slot 1 holds tenantId. Both
		// parameters are strings, so swapping the slots would compile and run but pass each value
		// to the wrong Java parameter.
		const string __id = "(Ljava/lang/String;Ljava/lang/String;)V";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (native_baseUri);
			__args [1] = new JniArgumentValue (native_tenantId);
			// Same allocate, bind, then construct sequence as the config constructor, with
			// GetType() choosing the Java class.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
			SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		} finally {
			// Local references occupy a limited per-thread JNI table, so they are deleted as soon
			// as the call is over. Deleting our references does not free the strings if the Java
			// object keeps its own references to them.
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_baseUri);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_tenantId);
		}
	}

	/// <summary>
	/// Cached delegate for the getAuthConfigUri callback. It is created on first request and held
	/// in this static field, so native code never calls into a delegate that has been collected.
	/// </summary>
	static Delegate? cb_getAuthConfigUri;
#pragma warning disable 0169
	/// <summary>
	/// Named as the connector in the getter's Register attribute. The runtime asks for it when it
	/// registers native methods for a managed subclass that overrides AuthConfigUri, so that a Java
	/// call to getAuthConfigUri lands in n_GetAuthConfigUri.
	/// </summary>
	static Delegate GetGetAuthConfigUriHandler ()
	{
		// The null check builds the wrapped delegate only once and reuses it afterwards.
		// JNINativeWrapper.CreateDelegate wraps the callback with the runtime's exception handling
		// before it is handed to native code.
		if (cb_getAuthConfigUri is null)
			cb_getAuthConfigUri = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAuthConfigUri);
		return cb_getAuthConfigUri;
	}

	/// <summary>
	/// Entry point from Java: jnienv is the calling thread's JNI environment and native__this is
	/// the Java receiver. GetObject finds or creates the managed wrapper with DoNotTransfer,
	/// because that reference belongs to the JNI call, not to the wrapper.
	/// </summary>
	static global::System.IntPtr n_GetAuthConfigUri (nint jnienv, nint native__this)
	{
		global::Net.Selvofen.MC.Rest.UriFactory __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Rest.UriFactory> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		// Reads the virtual property, so a managed override supplies the value. The result goes
		// back to Java as a new local reference, which JNI passes on to the Java caller.
		return global::Android.Runtime.JNIEnv.NewString (__this.AuthConfigUri);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.rest']/class[@name='UriFactory']/method[@name='getAuthConfigUri' and count(parameter)=0]"
	public virtual unsafe string AuthConfigUri {
		// Ties this getter to the Java method getAuthConfigUri, which takes no arguments and
		// returns a String, and names the handler above as the route for calls coming from Java.
		[global::Android.Runtime.Register ("getAuthConfigUri", "()Ljava/lang/String;", "GetGetAuthConfigUriHandler")]
		get {
			// The method key is the Java method name and its JNI signature joined by a dot.
			// _members resolves it to a method ID once and reuses that ID on later reads.
			const string __id = "getAuthConfigUri.()Ljava/lang/String;";
			// No arguments, so null is passed in place of an argument block. For a plain
			// UriFactory this is an ordinary virtual Java call; for a managed subclass it targets
			// UriFactory's own Java method, so an override that calls base reaches the Java code
			// instead of calling itself again.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// GetString copies the Java characters into a managed string and, because of
			// TransferLocalRef, deletes the returned local reference itself. The ! operator only
			// silences the nullable warning and checks nothing at run time.
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}
	}

	/// <summary>
	/// Same lazy, once-only cache as cb_getAuthConfigUri, holding the delegate for
	/// getAuthenticationUri.
	/// </summary>
	static Delegate? cb_getAuthenticationUri;
#pragma warning disable 0169
	static Delegate GetGetAuthenticationUriHandler ()
	{
		if (cb_getAuthenticationUri is null)
			cb_getAuthenticationUri = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAuthenticationUri);
		return cb_getAuthenticationUri;
	}

	/// <summary>
	/// Java-to-managed path for getAuthenticationUri: it wraps the Java receiver, reads
	/// AuthenticationUri, which may be overridden, and returns the result as a new Java string.
	/// </summary>
	static global::System.IntPtr n_GetAuthenticationUri (nint jnienv, nint native__this)
	{
		global::Net.Selvofen.MC.Rest.UriFactory __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Rest.UriFactory> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		return global::Android.Runtime.JNIEnv.NewString (__this.AuthenticationUri);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.rest']/class[@name='UriFactory']/method[@name='getAuthenticationUri' and count(parameter)=0]"
	public virtual unsafe string AuthenticationUri {
		[global::Android.Runtime.Register ("getAuthenticationUri", "()Ljava/lang/String;", "GetGetAuthenticationUriHandler")]
		get {
			// The key must match the name and signature in the Register attribute above exactly. A
			// mismatch compiles and only shows up as a failed method lookup on the first read.
			const string __id = "getAuthenticationUri.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// The returned reference is consumed here, and this getter creates no argument
			// references, so no finally block is needed.
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}
	}

	/// <summary>
	/// Delegate cache for the getBaseApiUriPath callback, filled on first request by the handler
	/// below.
	/// </summary>
	static Delegate? cb_getBaseApiUriPath;
#pragma warning disable 0169
	static Delegate GetGetBaseApiUriPathHandler ()
	{
		if (cb_getBaseApiUriPath is null)
			cb_getBaseApiUriPath = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBaseApiUriPath);
		return cb_getBaseApiUriPath;
	}

	/// <summary>
	/// As with the other getters that take no arguments, only the receiver handle arrives from
	/// Java; the string result is turned back into a new local reference.
	/// </summary>
	static global::System.IntPtr n_GetBaseApiUriPath (nint jnienv, nint native__this)
	{
		global::Net.Selvofen.MC.Rest.UriFactory __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Rest.UriFactory> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		return global::Android.Runtime.JNIEnv.NewString (__this.BaseApiUriPath);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.rest']/class[@name='UriFactory']/method[@name='getBaseApiUriPath' and count(parameter)=0]"
	public virtual unsafe string BaseApiUriPath {
		[global::Android.Runtime.Register ("getBaseApiUriPath", "()Ljava/lang/String;", "GetGetBaseApiUriPathHandler")]
		get {
			const string __id = "getBaseApiUriPath.()Ljava/lang/String;";
			// Nothing is cached on the managed side, so each read makes a JNI call and returns
			// whatever the Java method answers at that moment.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}
	}

	/// <summary>
	/// Delegate cache for the getBaseUri callback.
	/// </summary>
	static Delegate? cb_getBaseUri;
#pragma warning disable 0169
	static Delegate GetGetBaseUriHandler ()
	{
		if (cb_getBaseUri is null)
			cb_getBaseUri = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBaseUri);
		return cb_getBaseUri;
	}

	/// <summary>
	/// Runs when Java calls getBaseUri on the Java object of a managed subclass that overrides
	/// BaseUri; the override's value is converted into a Java string and returned.
	/// </summary>
	static global::System.IntPtr n_GetBaseUri (nint jnienv, nint native__this)
	{
		global::Net.Selvofen.MC.Rest.UriFactory __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Rest.UriFactory> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		return global::Android.Runtime.JNIEnv.NewString (__this.BaseUri);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.rest']/class[@name='UriFactory']/method[@name='getBaseUri' and count(parameter)=0]"
	public virtual unsafe string BaseUri {
		[global::Android.Runtime.Register ("getBaseUri", "()Ljava/lang/String;", "GetGetBaseUriHandler")]
		get {
			const string __id = "getBaseUri.()Ljava/lang/String;";
			// A virtual call here is what lets a Java-side override of getBaseUri take effect for
			// a plain UriFactory; the string comes back owned by GetString.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}
	}

	/// <summary>
	/// Delegate cache for the getConfigUri callback.
	/// </summary>
	static Delegate? cb_getConfigUri;
#pragma warning disable 0169
	static Delegate GetGetConfigUriHandler ()
	{
		if (cb_getConfigUri is null)
			cb_getConfigUri = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetConfigUri);
		return cb_getConfigUri;
	}

	static global::System.IntPtr n_GetConfigUri (nint jnienv, nint native__this)
	{
		// DoNotTransfer leaves the receiver reference with the JNI call frame; the wrapper found
		// here must not delete it.
		global::Net.Selvofen.MC.Rest.UriFactory __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Rest.UriFactory> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		return global::Android.Runtime.JNIEnv.NewString (__this.ConfigUri);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.rest']/class[@name='UriFactory']/method[@name='getConfigUri' and count(parameter)=0]"
	public virtual unsafe string ConfigUri {
		[global::Android.Runtime.Register ("getConfigUri", "()Ljava/lang/String;", "GetGetConfigUriHandler")]
		get {
			const string __id = "getConfigUri.()Ljava/lang/String;";
			// Resolves getConfigUri through _members and converts its String result exactly as the
			// other getters do.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}
	}

	/// <summary>
	/// Delegate cache for the getOwnerBaseUri callback.
	/// </summary>
	static Delegate? cb_getOwnerBaseUri;
#pragma warning disable 0169
	static Delegate GetGetOwnerBaseUriHandler ()
	{
		if (cb_getOwnerBaseUri is null)
			cb_getOwnerBaseUri = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetOwnerBaseUri);
		return cb_getOwnerBaseUri;
	}

	static global::System.IntPtr n_GetOwnerBaseUri (nint jnienv, nint native__this)
	{
		// Looks up the managed peer for the Java receiver; an override of OwnerBaseUri in a
		// managed subclass supplies the value returned to Java.
		global::Net.Selvofen.MC.Rest.UriFactory __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Rest.UriFactory> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		return global::Android.Runtime.JNIEnv.NewString (__this.OwnerBaseUri);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.rest']/class[@name='UriFactory']/method[@name='getOwnerBaseUri' and count(parameter)=0]"
	public virtual unsafe string OwnerBaseUri {
		[global::Android.Runtime.Register ("getOwnerBaseUri", "()Ljava/lang/String;", "GetGetOwnerBaseUriHandler")]
		get {
			const string __id = "getOwnerBaseUri.()Ljava/lang/String;";
			// The method ID is looked up once per key and then reused, so repeated reads of
			// OwnerBaseUri only pay for the JNI call itself.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}
	}

	/// <summary>
	/// Delegate cache for the getPassThroughUri callback.
	/// </summary>
	static Delegate? cb_getPassThroughUri;
#pragma warning disable 0169
	static Delegate GetGetPassThroughUriHandler ()
	{
		if (cb_getPassThroughUri is null)
			cb_getPassThroughUri = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPassThroughUri);
		return cb_getPassThroughUri;
	}

	static global::System.IntPtr n_GetPassThroughUri (nint jnienv, nint native__this)
	{
		// Same receiver lookup and string return as the other getter callbacks, here for
		// PassThroughUri.
		global::Net.Selvofen.MC.Rest.UriFactory __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Rest.UriFactory> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		return global::Android.Runtime.JNIEnv.NewString (__this.PassThroughUri);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.rest']/class[@name='UriFactory']/method[@name='getPassThroughUri' and count(parameter)=0]"
	public virtual unsafe string PassThroughUri {
		[global::Android.Runtime.Register ("getPassThroughUri", "()Ljava/lang/String;", "GetGetPassThroughUriHandler")]
		get {
			const string __id = "getPassThroughUri.()Ljava/lang/String;";
			// Called with no argument block, like every getter in this class.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}
	}

	/// <summary>
	/// Delegate cache for getBindCardUri. The delegate type must have the same parameter list as
	/// n_GetBindCardUri_Ljava_lang_String_arrayBI: the environment and receiver handles, the
	/// ownerId and uid references, the int pv, and a reference result.
	/// </summary>
	static Delegate? cb_getBindCardUri_Ljava_lang_String_arrayBI;
#pragma warning disable 0169
	static Delegate GetGetBindCardUri_Ljava_lang_String_arrayBIHandler ()
	{
		if (cb_getBindCardUri_Ljava_lang_String_arrayBI is null)
			cb_getBindCardUri_Ljava_lang_String_arrayBI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLI_L) n_GetBindCardUri_Ljava_lang_String_arrayBI);
		return cb_getBindCardUri_Ljava_lang_String_arrayBI;
	}

	/// <summary>
	/// After the environment and receiver, the parameters follow the Java signature in order:
	/// native_ownerId, native_uid, then pv as a plain int.
	/// </summary>
	static global::System.IntPtr n_GetBindCardUri_Ljava_lang_String_arrayBI (nint jnienv, nint native__this, nint native_ownerId, nint native_uid, int pv)
	{
		global::Net.Selvofen.MC.Rest.UriFactory __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Rest.UriFactory> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		// Read with DoNotTransfer because these argument references belong to the JNI call frame
		// and are released when the native call returns.
		string? ownerId = global::Android.Runtime.JNIEnv.GetString (native_ownerId, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		// GetArray copies the Java byte[] into a new managed array, so the managed method works on
		// a copy, not on Java's array.
		byte[]? uid = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_uid, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (byte));
		// The result string is built before the write-back below, so it reflects uid as the
		// managed method saw and possibly changed it.
		var __ret = global::Android.Runtime.JNIEnv.NewString (__this.GetBindCardUri (ownerId!, uid!, pv));
		// Copies the managed array back into the Java array, so a change an override makes to uid
		// reaches the Java caller; if an override sets uid[0], the Java array's first byte changes
		// too. Skipped when Java passed null.
		if (uid is not null)
			global::Android.Runtime.JNIEnv.CopyArray (uid, native_uid);
		return __ret;
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.rest']/class[@name='UriFactory']/method[@name='getBindCardUri' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='byte[]'] and parameter[3][@type='int']]"
	[global::Android.Runtime.Register ("getBindCardUri", "(Ljava/lang/String;[BI)Ljava/lang/String;", "GetGetBindCardUri_Ljava_lang_String_arrayBIHandler")]
	public virtual unsafe string GetBindCardUri (string? @ownerId, byte[]? @uid, int @pv)
	{
		// Arguments are converted before the try block: ownerId becomes a Java string and uid a
		// new Java byte[] holding a copy of the bytes, so a 4-byte uid yields a 4-element Java
		// array.
		global::System.IntPtr native_ownerId = global::Android.Runtime.JNIEnv.NewString (@ownerId);
		global::System.IntPtr native_uid = global::Android.Runtime.JNIEnv.NewArray (@uid);
		// The signature fixes the slots: slot 0 is the String ownerId, slot 1 the byte[] uid, slot
		// 2 the int pv, and the result is a String.
		const string __id = "getBindCardUri.(Ljava/lang/String;[BI)Ljava/lang/String;";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (native_ownerId);
			__args [1] = new JniArgumentValue (native_uid);
			// pv is a primitive, so it is passed by value and needs no reference or cleanup.
			__args [2] = new JniArgumentValue (@pv);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		} finally {
			// The ownerId reference is deleted unconditionally; the uid array is handled only when
			// the caller passed a non-null array.
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_ownerId);
			if (@uid is not null) {
				// Copies the Java array back into the caller's uid, so any bytes the Java method
				// changed show up in the caller's array. Being in finally, this also runs when the
				// Java call throws.
				global::Android.Runtime.JNIEnv.CopyArray (native_uid, @uid);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_uid);
			}
			// Keeps the caller's array reachable until the copy-back above has finished.
			global::System.GC.KeepAlive (@uid);
		}
	}

	/// <summary>
	/// Delegate cache for getBoundCardEraseUri, which takes two strings.
	/// </summary>
	static Delegate? cb_getBoundCardEraseUri_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
	static Delegate GetGetBoundCardEraseUri_Ljava_lang_String_Ljava_lang_String_Handler ()
	{
		if (cb_getBoundCardEraseUri_Ljava_lang_String_Ljava_lang_String_ is null)
			cb_getBoundCardEraseUri_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_GetBoundCardEraseUri_Ljava_lang_String_Ljava_lang_String_);
		return cb_getBoundCardEraseUri_Ljava_lang_String_Ljava_lang_String_;
	}

	/// <summary>
	/// Both string arguments arrive as references owned by the JNI call and are copied into managed
	/// strings. They are passed with !, which performs no check, so a null from Java reaches the
	/// managed method as null.
	/// </summary>
	static global::System.IntPtr n_GetBoundCardEraseUri_Ljava_lang_String_Ljava_lang_String_ (nint jnienv, nint native__this, nint native_ownerId, nint native_boundCardId)
	{
		global::Net.Selvofen.MC.Rest.UriFactory __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Rest.UriFactory> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		string? ownerId = global::Android.Runtime.JNIEnv.GetString (native_ownerId, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		string? boundCardId = global::Android.Runtime.JNIEnv.GetString (native_boundCardId, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		return global::Android.Runtime.JNIEnv.NewString (__this.GetBoundCardEraseUri (ownerId!, boundCardId!));
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.rest']/class[@name='UriFactory']/method[@name='getBoundCardEraseUri' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
	[global::Android.Runtime.Register ("getBoundCardEraseUri", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "GetGetBoundCardEraseUri_Ljava_lang_String_Ljava_lang_String_Handler")]
	public virtual unsafe string GetBoundCardEraseUri (string? @ownerId, string? @boundCardId)
	{
		// Both strings become Java local references before the try block and are deleted together
		// in finally.
		global::System.IntPtr native_ownerId = global::Android.Runtime.JNIEnv.NewString (@ownerId);
		global::System.IntPtr native_boundCardId = global::Android.Runtime.JNIEnv.NewString (@boundCardId);
		// Same two-string signature as getBoundCardUri; only the name part of the key decides
		// which Java method runs, so a wrong name silently targets a different endpoint method.
		const string __id = "getBoundCardEraseUri.(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (native_ownerId);
			__args [1] = new JniArgumentValue (native_boundCardId);
			// ownerId goes in slot 0 and boundCardId in slot 1, matching the order of the Java
			// parameters.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		} finally {
			// Deleted in finally, so an exception thrown by the Java method does not leave these
			// references in the thread's local table.
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_ownerId);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_boundCardId);
		}
	}

	/// <summary>
	/// Delegate cache for getBoundCardUri.
	/// </summary>
	static Delegate? cb_getBoundCardUri_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
	static Delegate GetGetBoundCardUri_Ljava_lang_String_Ljava_lang_String_Handler ()
	{
		if (cb_getBoundCardUri_Ljava_lang_String_Ljava_lang_String_ is null)
			cb_getBoundCardUri_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_GetBoundCardUri_Ljava_lang_String_Ljava_lang_String_);
		return cb_getBoundCardUri_Ljava_lang_String_Ljava_lang_String_;
	}

	static global::System.IntPtr n_GetBoundCardUri_Ljava_lang_String_Ljava_lang_String_ (nint jnienv, nint native__this, nint native_ownerId, nint native_boundCardId)
	{
		// Wraps the receiver, copies ownerId and boundCardId into managed strings, and calls the
		// virtual GetBoundCardUri so a managed override answers Java.
		global::Net.Selvofen.MC.Rest.UriFactory __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Rest.UriFactory> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		string? ownerId = global::Android.Runtime.JNIEnv.GetString (native_ownerId, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		string? boundCardId = global::Android.Runtime.JNIEnv.GetString (native_boundCardId, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		return global::Android.Runtime.JNIEnv.NewString (__this.GetBoundCardUri (ownerId!, boundCardId!));
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.rest']/class[@name='UriFactory']/method[@name='getBoundCardUri' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
	[global::Android.Runtime.Register ("getBoundCardUri", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "GetGetBoundCardUri_Ljava_lang_String_Ljava_lang_String_Handler")]
	public virtual unsafe string GetBoundCardUri (string? @ownerId, string? @boundCardId)
	{
		// The two identifiers are converted in parameter order, first ownerId, then boundCardId.
		global::System.IntPtr native_ownerId = global::Android.Runtime.JNIEnv.NewString (@ownerId);
		global::System.IntPtr native_boundCardId = global::Android.Runtime.JNIEnv.NewString (@boundCardId);
		const string __id = "getBoundCardUri.(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (native_ownerId);
			__args [1] = new JniArgumentValue (native_boundCardId);
			// Virtual dispatch for a plain UriFactory, and a call to UriFactory's own Java method
			// when this is a managed subclass, as with the getters.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_ownerId);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_boundCardId);
		}
	}

	/// <summary>
	/// Delegate cache for getBoundLocksUri, which takes one string.
	/// </summary>
	static Delegate? cb_getBoundLocksUri_Ljava_lang_String_;
#pragma warning disable 0169
	static Delegate GetGetBoundLocksUri_Ljava_lang_String_Handler ()
	{
		if (cb_getBoundLocksUri_Ljava_lang_String_ is null)
			cb_getBoundLocksUri_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetBoundLocksUri_Ljava_lang_String_);
		return cb_getBoundLocksUri_Ljava_lang_String_;
	}

	static global::System.IntPtr n_GetBoundLocksUri_Ljava_lang_String_ (nint jnienv, nint native__this, nint native_ownerId)
	{
		// One string argument after the receiver; it is copied into a managed string and the
		// result returned as a new Java string.
		global::Net.Selvofen.MC.Rest.UriFactory __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Rest.UriFactory> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		string? ownerId = global::Android.Runtime.JNIEnv.GetString (native_ownerId, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		return global::Android.Runtime.JNIEnv.NewString (__this.GetBoundLocksUri (ownerId!));
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.rest']/class[@name='UriFactory']/method[@name='getBoundLocksUri' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	[global::Android.Runtime.Register ("getBoundLocksUri", "(Ljava/lang/String;)Ljava/lang/String;", "GetGetBoundLocksUri_Ljava_lang_String_Handler")]
	public virtual unsafe string GetBoundLocksUri (string? @ownerId)
	{
		// Only one local reference is created, so the finally block has a single delete.
		global::System.IntPtr native_ownerId = global::Android.Runtime.JNIEnv.NewString (@ownerId);
		const string __id = "getBoundLocksUri.(Ljava/lang/String;)Ljava/lang/String;";
		try {
			// One slot for the one String parameter in "(Ljava/lang/String;)Ljava/lang/String;".
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_ownerId);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_ownerId);
		}
	}

	/// <summary>
	/// Delegate cache for getCardAvailableLocksUri.
	/// </summary>
	static Delegate? cb_getCardAvailableLocksUri_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
	static Delegate GetGetCardAvailableLocksUri_Ljava_lang_String_Ljava_lang_String_Handler ()
	{
		if (cb_getCardAvailableLocksUri_Ljava_lang_String_Ljava_lang_String_ is null)
			cb_getCardAvailableLocksUri_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_GetCardAvailableLocksUri_Ljava_lang_String_Ljava_lang_String_);
		return cb_getCardAvailableLocksUri_Ljava_lang_String_Ljava_lang_String_;
	}

	static global::System.IntPtr n_GetCardAvailableLocksUri_Ljava_lang_String_Ljava_lang_String_ (nint jnienv, nint native__this, nint native_ownerId, nint native_boundCardId)
	{
		// Converts the owner and bound-card identifiers from Java strings and passes them to the
		// virtual GetCardAvailableLocksUri in the same order.
		global::Net.Selvofen.MC.Rest.UriFactory __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Rest.UriFactory> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		string? ownerId = global::Android.Runtime.JNIEnv.GetString (native_ownerId, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		string? boundCardId = global::Android.Runtime.JNIEnv.GetString (native_boundCardId, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		return global::Android.Runtime.JNIEnv.NewString (__this.GetCardAvailableLocksUri (ownerId!, boundCardId!));
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.rest']/class[@name='UriFactory']/method[@name='getCardAvailableLocksUri' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
	[global::Android.Runtime.Register ("getCardAvailableLocksUri", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "GetGetCardAvailableLocksUri_Ljava_lang_String_Ljava_lang_String_Handler")]
	public virtual unsafe string GetCardAvailableLocksUri (string? @ownerId, string? @boundCardId)
	{
		// Same owner-then-card argument order as GetBoundCardUri and GetGetBoundCardGrantsUri.
		global::System.IntPtr native_ownerId = global::Android.Runtime.JNIEnv.NewString (@ownerId);
		global::System.IntPtr native_boundCardId = global::Android.Runtime.JNIEnv.NewString (@boundCardId);
		const string __id = "getCardAvailableLocksUri.(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (native_ownerId);
			__args [1] = new JniArgumentValue (native_boundCardId);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// The URL string comes back as a local reference that GetString takes over and
			// deletes.
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_ownerId);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_boundCardId);
		}
	}

	/// <summary>
	/// Delegate cache for getCreateMobileUri.
	/// </summary>
	static Delegate? cb_getCreateMobileUri_Ljava_lang_String_;
#pragma warning disable 0169
	static Delegate GetGetCreateMobileUri_Ljava_lang_String_Handler ()
	{
		if (cb_getCreateMobileUri_Ljava_lang_String_ is null)
			cb_getCreateMobileUri_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetCreateMobileUri_Ljava_lang_String_);
		return cb_getCreateMobileUri_Ljava_lang_String_;
	}

	static global::System.IntPtr n_GetCreateMobileUri_Ljava_lang_String_ (nint jnienv, nint native__this, nint native_userId)
	{
		// Wraps the receiver and copies userId before calling the virtual GetCreateMobileUri.
		global::Net.Selvofen.MC.Rest.UriFactory __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Rest.UriFactory> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		string? userId = global::Android.Runtime.JNIEnv.GetString (native_userId, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		return global::Android.Runtime.JNIEnv.NewString (__this.GetCreateMobileUri (userId!));
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.rest']/class[@name='UriFactory']/method[@name='getCreateMobileUri' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	[global::Android.Runtime.Register ("getCreateMobileUri", "(Ljava/lang/String;)Ljava/lang/String;", "GetGetCreateMobileUri_Ljava_lang_String_Handler")]
	public virtual unsafe string GetCreateMobileUri (string? @userId)
	{
		// userId is the only argument, so one local reference is created here and deleted in
		// finally.
		global::System.IntPtr native_userId = global::Android.Runtime.JNIEnv.NewString (@userId);
		const string __id = "getCreateMobileUri.(Ljava/lang/String;)Ljava/lang/String;";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_userId);
			// If the Java method throws, the exception passes out of this call and the finally
			// block still deletes native_userId.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_userId);
		}
	}

	/// <summary>
	/// Delegate cache for getDeleteNotification, whose callback takes two strings and a bool.
	/// </summary>
	static Delegate? cb_getDeleteNotification_Ljava_lang_String_Ljava_lang_String_Z;
#pragma warning disable 0169
	static Delegate GetGetDeleteNotification_Ljava_lang_String_Ljava_lang_String_ZHandler ()
	{
		if (cb_getDeleteNotification_Ljava_lang_String_Ljava_lang_String_Z is null)
			cb_getDeleteNotification_Ljava_lang_String_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLZ_L) n_GetDeleteNotification_Ljava_lang_String_Ljava_lang_String_Z);
		return cb_getDeleteNotification_Ljava_lang_String_Ljava_lang_String_Z;
	}

	/// <summary>
	/// The completed flag arrives as a plain bool; only the two string arguments need conversion.
	/// </summary>
	static global::System.IntPtr n_GetDeleteNotification_Ljava_lang_String_Ljava_lang_String_Z (nint jnienv, nint native__this, nint native_mobileId, nint native_id, bool completed)
	{
		global::Net.Selvofen.MC.Rest.UriFactory __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Rest.UriFactory> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		string? mobileId = global::Android.Runtime.JNIEnv.GetString (native_mobileId, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		string? id = global::Android.Runtime.JNIEnv.GetString (native_id, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		return global::Android.Runtime.JNIEnv.NewString (__this.GetDeleteNotification (mobileId!, id!, completed));
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.rest']/class[@name='UriFactory']/method[@name='getDeleteNotification' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='boolean']]"
	[global::Android.Runtime.Register ("getDeleteNotification", "(Ljava/lang/String;Ljava/lang/String;Z)Ljava/lang/String;", "GetGetDeleteNotification_Ljava_lang_String_Ljava_lang_String_ZHandler")]
	public virtual unsafe string GetDeleteNotification (string? @mobileId, string? @id, bool @completed)
	{
		// mobileId and id become Java strings; the bool needs no reference.
		global::System.IntPtr native_mobileId = global::Android.Runtime.JNIEnv.NewString (@mobileId);
		global::System.IntPtr native_id = global::Android.Runtime.JNIEnv.NewString (@id);
		const string __id = "getDeleteNotification.(Ljava/lang/String;Ljava/lang/String;Z)Ljava/lang/String;";
		try {
			// Three slots, matching "(Ljava/lang/String;Ljava/lang/String;Z)": mobileId, id, and
			// completed, where Z is JNI's code for boolean.
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (native_mobileId);
			__args [1] = new JniArgumentValue (native_id);
			// JniArgumentValue stores the flag as a JNI boolean, so true and false reach Java
			// unchanged.
			__args [2] = new JniArgumentValue (@completed);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_mobileId);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_id);
		}
	}

	/// <summary>
	/// Delegate cache for getDownloadFirmwareUri.
	/// </summary>
	static Delegate? cb_getDownloadFirmwareUri_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
	static Delegate GetGetDownloadFirmwareUri_Ljava_lang_String_Ljava_lang_String_Handler ()
	{
		if (cb_getDownloadFirmwareUri_Ljava_lang_String_Ljava_lang_String_ is null)
			cb_getDownloadFirmwareUri_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_GetDownloadFirmwareUri_Ljava_lang_String_Ljava_lang_String_);
		return cb_getDownloadFirmwareUri_Ljava_lang_String_Ljava_lang_String_;
	}

	static global::System.IntPtr n_GetDownloadFirmwareUri_Ljava_lang_String_Ljava_lang_String_ (nint jnienv, nint native__this, nint native_physicalLockId, nint native_firmwareInfoId)
	{
		// Both identifiers arrive as Java strings: physicalLockId first, firmwareInfoId second.
		global::Net.Selvofen.MC.Rest.UriFactory __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Rest.UriFactory> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		string? physicalLockId = global::Android.Runtime.JNIEnv.GetString (native_physicalLockId, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		string? firmwareInfoId = global::Android.Runtime.JNIEnv.GetString (native_firmwareInfoId, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		return global::Android.Runtime.JNIEnv.NewString (__this.GetDownloadFirmwareUri (physicalLockId!, firmwareInfoId!));
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.rest']/class[@name='UriFactory']/method[@name='getDownloadFirmwareUri' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
	[global::Android.Runtime.Register ("getDownloadFirmwareUri", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "GetGetDownloadFirmwareUri_Ljava_lang_String_Ljava_lang_String_Handler")]
	public virtual unsafe string GetDownloadFirmwareUri (string? @physicalLockId, string? @firmwareInfoId)
	{
		// Converted in the order of the Java parameters, then placed in slots 0 and 1 below.
		global::System.IntPtr native_physicalLockId = global::Android.Runtime.JNIEnv.NewString (@physicalLockId);
		global::System.IntPtr native_firmwareInfoId = global::Android.Runtime.JNIEnv.NewString (@firmwareInfoId);
		const string __id = "getDownloadFirmwareUri.(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (native_physicalLockId);
			__args [1] = new JniArgumentValue (native_firmwareInfoId);
			// Invoked through the same _members table as every other method here, so it shares the
			// cached method IDs.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_physicalLockId);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_firmwareInfoId);
		}
	}

	/// <summary>
	/// Delegate cache for getFirmwareInfoUri.
	/// </summary>
	static Delegate? cb_getFirmwareInfoUri_Ljava_lang_String_;
#pragma warning disable 0169
	static Delegate GetGetFirmwareInfoUri_Ljava_lang_String_Handler ()
	{
		if (cb_getFirmwareInfoUri_Ljava_lang_String_ is null)
			cb_getFirmwareInfoUri_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetFirmwareInfoUri_Ljava_lang_String_);
		return cb_getFirmwareInfoUri_Ljava_lang_String_;
	}

	static global::System.IntPtr n_GetFirmwareInfoUri_Ljava_lang_String_ (nint jnienv, nint native__this, nint native_firmwareInfoId)
	{
		// A single string argument, firmwareInfoId, is copied and passed to the virtual
		// GetFirmwareInfoUri.
		global::Net.Selvofen.MC.Rest.UriFactory __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Rest.UriFactory> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		string? firmwareInfoId = global::Android.Runtime.JNIEnv.GetString (native_firmwareInfoId, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		return global::Android.Runtime.JNIEnv.NewString (__this.GetFirmwareInfoUri (firmwareInfoId!));
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.rest']/class[@name='UriFactory']/method[@name='getFirmwareInfoUri' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	[global::Android.Runtime.Register ("getFirmwareInfoUri", "(Ljava/lang/String;)Ljava/lang/String;", "GetGetFirmwareInfoUri_Ljava_lang_String_Handler")]
	public virtual unsafe string GetFirmwareInfoUri (string? @firmwareInfoId)
	{
		// One local reference for firmwareInfoId, deleted in finally whatever the Java call does.
		global::System.IntPtr native_firmwareInfoId = global::Android.Runtime.JNIEnv.NewString (@firmwareInfoId);
		const string __id = "getFirmwareInfoUri.(Ljava/lang/String;)Ljava/lang/String;";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_firmwareInfoId);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_firmwareInfoId);
		}
	}

	/// <summary>
	/// Delegate cache for getGetBoundCardGrantsUri; the doubled "Get" in the managed name comes
	/// from the Java method name getGetBoundCardGrantsUri.
	/// </summary>
	static Delegate? cb_getGetBoundCardGrantsUri_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
	static Delegate GetGetGetBoundCardGrantsUri_Ljava_lang_String_Ljava_lang_String_Handler ()
	{
		if (cb_getGetBoundCardGrantsUri_Ljava_lang_String_Ljava_lang_String_ is null)
			cb_getGetBoundCardGrantsUri_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_GetGetBoundCardGrantsUri_Ljava_lang_String_Ljava_lang_String_);
		return cb_getGetBoundCardGrantsUri_Ljava_lang_String_Ljava_lang_String_;
	}

	static global::System.IntPtr n_GetGetBoundCardGrantsUri_Ljava_lang_String_Ljava_lang_String_ (nint jnienv, nint native__this, nint native_ownerId, nint native_boundCardId)
	{
		// Same owner and bound-card argument pair as GetBoundCardUri, routed to the virtual
		// GetGetBoundCardGrantsUri.
		global::Net.Selvofen.MC.Rest.UriFactory __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Rest.UriFactory> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		string? ownerId = global::Android.Runtime.JNIEnv.GetString (native_ownerId, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		string? boundCardId = global::Android.Runtime.JNIEnv.GetString (native_boundCardId, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		return global::Android.Runtime.JNIEnv.NewString (__this.GetGetBoundCardGrantsUri (ownerId!, boundCardId!));
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.rest']/class[@name='UriFactory']/method[@name='getGetBoundCardGrantsUri' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
	[global::Android.Runtime.Register ("getGetBoundCardGrantsUri", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "GetGetGetBoundCardGrantsUri_Ljava_lang_String_Ljava_lang_String_Handler")]
	public virtual unsafe string GetGetBoundCardGrantsUri (string? @ownerId, string? @boundCardId)
	{
		// Both identifiers become local references that are freed in finally.
		global::System.IntPtr native_ownerId = global::Android.Runtime.JNIEnv.NewString (@ownerId);
		global::System.IntPtr native_boundCardId = global::Android.Runtime.JNIEnv.NewString (@boundCardId);
		// The key uses the Java name getGetBoundCardGrantsUri exactly; renaming the managed method
		// does not change which Java method is called.
		const string __id = "getGetBoundCardGrantsUri.(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (native_ownerId);
			__args [1] = new JniArgumentValue (native_boundCardId);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_ownerId);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_boundCardId);
		}
	}

	/// <summary>
	/// Delegate cache for getGetCardByUidUri, whose callback takes a string and a byte array.
	/// </summary>
	static Delegate? cb_getGetCardByUidUri_Ljava_lang_String_arrayB;
#pragma warning disable 0169
	static Delegate GetGetGetCardByUidUri_Ljava_lang_String_arrayBHandler ()
	{
		if (cb_getGetCardByUidUri_Ljava_lang_String_arrayB is null)
			cb_getGetCardByUidUri_Ljava_lang_String_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_GetGetCardByUidUri_Ljava_lang_String_arrayB);
		return cb_getGetCardByUidUri_Ljava_lang_String_arrayB;
	}

	/// <summary>
	/// After the receiver come native_userId and native_uid, in the order of the Java parameters.
	/// </summary>
	static global::System.IntPtr n_GetGetCardByUidUri_Ljava_lang_String_arrayB (nint jnienv, nint native__this, nint native_userId, nint native_uid)
	{
		global::Net.Selvofen.MC.Rest.UriFactory __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Rest.UriFactory> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		string? userId = global::Android.Runtime.JNIEnv.GetString (native_userId, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		// The Java array is copied into a managed byte[], so the managed method sees its own copy.
		byte[]? uid = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_uid, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (byte));
		// The URL is built first; the copy-back below then writes the managed array into the Java
		// array.
		var __ret = global::Android.Runtime.JNIEnv.NewString (__this.GetGetCardByUidUri (userId!, uid!));
		// The write-back runs only for a non-null array; it lets a managed override's changes to
		// uid reach the Java caller, as in the getBindCardUri callback.
		if (uid is not null)
			global::Android.Runtime.JNIEnv.CopyArray (uid, native_uid);
		return __ret;
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.rest']/class[@name='UriFactory']/method[@name='getGetCardByUidUri' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='byte[]']]"
	[global::Android.Runtime.Register ("getGetCardByUidUri", "(Ljava/lang/String;[B)Ljava/lang/String;", "GetGetGetCardByUidUri_Ljava_lang_String_arrayBHandler")]
	public virtual unsafe string GetGetCardByUidUri (string? @userId, byte[]? @uid)
	{
		// userId becomes a Java string and uid a new Java byte[] with the same length and
		// contents.
		global::System.IntPtr native_userId = global::Android.Runtime.JNIEnv.NewString (@userId);
		global::System.IntPtr native_uid = global::Android.Runtime.JNIEnv.NewArray (@uid);
		// Slot 0 is the String userId and slot 1 the byte[] uid; unlike getBindCardUri there is no
		// int.
		const string __id = "getGetCardByUidUri.(Ljava/lang/String;[B)Ljava/lang/String;";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (native_userId);
			__args [1] = new JniArgumentValue (native_uid);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_userId);
			// The array copy-back and delete apply only when a uid was supplied; the userId
			// reference is always deleted.
			if (@uid is not null) {
				// Brings back into the caller's array any bytes the Java method changed, so the
				// caller and Java end up with the same contents.
				global::Android.Runtime.JNIEnv.CopyArray (native_uid, @uid);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_uid);
			}
			// Keeps the caller's array reachable until the finally block is done with it.
			global::System.GC.KeepAlive (@uid);
		}
	}

	/// <summary>
	/// Delegate cache for getGetKeyUri.
	/// </summary>
	static Delegate? cb_getGetKeyUri_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
	static Delegate GetGetGetKeyUri_Ljava_lang_String_Ljava_lang_String_Handler ()
	{
		if (cb_getGetKeyUri_Ljava_lang_String_Ljava_lang_String_ is null)
			cb_getGetKeyUri_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_GetGetKeyUri_Ljava_lang_String_Ljava_lang_String_);
		return cb_getGetKeyUri_Ljava_lang_String_Ljava_lang_String_;
	}

	static global::System.IntPtr n_GetGetKeyUri_Ljava_lang_String_Ljava_lang_String_ (nint jnienv, nint native__this, nint native_mobileId, nint native_mobileKeyId)
	{
		// Copies mobileId and mobileKeyId from Java and calls the virtual GetGetKeyUri.
		global::Net.Selvofen.MC.Rest.UriFactory __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Rest.UriFactory> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		string? mobileId = global::Android.Runtime.JNIEnv.GetString (native_mobileId, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		string? mobileKeyId = global::Android.Runtime.JNIEnv.GetString (native_mobileKeyId, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		return global::Android.Runtime.JNIEnv.NewString (__this.GetGetKeyUri (mobileId!, mobileKeyId!));
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.rest']/class[@name='UriFactory']/method[@name='getGetKeyUri' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
	[global::Android.Runtime.Register ("getGetKeyUri", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "GetGetGetKeyUri_Ljava_lang_String_Ljava_lang_String_Handler")]
	public virtual unsafe string GetGetKeyUri (string? @mobileId, string? @mobileKeyId)
	{
		// The two identifiers are converted in Java parameter order and freed together in finally.
		global::System.IntPtr native_mobileId = global::Android.Runtime.JNIEnv.NewString (@mobileId);
		global::System.IntPtr native_mobileKeyId = global::Android.Runtime.JNIEnv.NewString (@mobileKeyId);
		const string __id = "getGetKeyUri.(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (native_mobileId);
			__args [1] = new JniArgumentValue (native_mobileKeyId);
			// Slot 0 is mobileId and slot 1 is mobileKeyId; the Java method builds the URL from
			// them.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_mobileId);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_mobileKeyId);
		}
	}

	/// <summary>
	/// Delegate cache for getGetNotificationsUri.
	/// </summary>
	static Delegate? cb_getGetNotificationsUri_Ljava_lang_String_;
#pragma warning disable 0169
	static Delegate GetGetGetNotificationsUri_Ljava_lang_String_Handler ()
	{
		if (cb_getGetNotificationsUri_Ljava_lang_String_ is null)
			cb_getGetNotificationsUri_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetGetNotificationsUri_Ljava_lang_String_);
		return cb_getGetNotificationsUri_Ljava_lang_String_;
	}

	static global::System.IntPtr n_GetGetNotificationsUri_Ljava_lang_String_ (nint jnienv, nint native__this, nint native_mobileId)
	{
		// Only mobileId is passed; it is copied into a managed string before the virtual call.
		global::Net.Selvofen.MC.Rest.UriFactory __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Rest.UriFactory> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		string? mobileId = global::Android.Runtime.JNIEnv.GetString (native_mobileId, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		return global::Android.Runtime.JNIEnv.NewString (__this.GetGetNotificationsUri (mobileId!));
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.rest']/class[@name='UriFactory']/method[@name='getGetNotificationsUri' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	[global::Android.Runtime.Register ("getGetNotificationsUri", "(Ljava/lang/String;)Ljava/lang/String;", "GetGetGetNotificationsUri_Ljava_lang_String_Handler")]
	public virtual unsafe string GetGetNotificationsUri (string? @mobileId)
	{
		// One local reference, deleted in finally.
		global::System.IntPtr native_mobileId = global::Android.Runtime.JNIEnv.NewString (@mobileId);
		const string __id = "getGetNotificationsUri.(Ljava/lang/String;)Ljava/lang/String;";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_mobileId);
			// Returns the Java method's result, so the text of the URL is decided by the Java
			// class, not by this wrapper.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_mobileId);
		}
	}

	/// <summary>
	/// Delegate cache for getLockBindUri, whose callback takes two strings, a bool and an int.
	/// </summary>
	static Delegate? cb_getLockBindUri_Ljava_lang_String_Ljava_lang_String_ZI;
#pragma warning disable 0169
	static Delegate GetGetLockBindUri_Ljava_lang_String_Ljava_lang_String_ZIHandler ()
	{
		if (cb_getLockBindUri_Ljava_lang_String_Ljava_lang_String_ZI is null)
			cb_getLockBindUri_Ljava_lang_String_Ljava_lang_String_ZI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLZI_L) n_GetLockBindUri_Ljava_lang_String_Ljava_lang_String_ZI);
		return cb_getLockBindUri_Ljava_lang_String_Ljava_lang_String_ZI;
	}

	static global::System.IntPtr n_GetLockBindUri_Ljava_lang_String_Ljava_lang_String_ZI (nint jnienv, nint native__this, nint native_ownerId, nint native_lockId, bool force, int pv)
	{
		// force and pv arrive as primitive values; only ownerId and lockId need converting from
		// references.
		global::Net.Selvofen.MC.Rest.UriFactory __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Rest.UriFactory> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		string? ownerId = global::Android.Runtime.JNIEnv.GetString (native_ownerId, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		string? lockId = global::Android.Runtime.JNIEnv.GetString (native_lockId, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		return global::Android.Runtime.JNIEnv.NewString (__this.GetLockBindUri (ownerId!, lockId!, force, pv));
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.rest']/class[@name='UriFactory']/method[@name='getLockBindUri' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='boolean'] and parameter[4][@type='int']]"
	[global::Android.Runtime.Register ("getLockBindUri", "(Ljava/lang/String;Ljava/lang/String;ZI)Ljava/lang/String;", "GetGetLockBindUri_Ljava_lang_String_Ljava_lang_String_ZIHandler")]
	public virtual unsafe string GetLockBindUri (string? @ownerId, string? @lockId, bool @force, int @pv)
	{
		// The two string arguments become local references; force and pv are stored directly in
		// their slots.
		global::System.IntPtr native_ownerId = global::Android.Runtime.JNIEnv.NewString (@ownerId);
		global::System.IntPtr native_lockId = global::Android.Runtime.JNIEnv.NewString (@lockId);
		const string __id = "getLockBindUri.(Ljava/lang/String;Ljava/lang/String;ZI)Ljava/lang/String;";
		try {
			// Four slots, in the order of "(Ljava/lang/String;Ljava/lang/String;ZI)": ownerId,
			// lockId, force, pv. For example GetLockBindUri("o", "l", true, 2) fills them with two
			// string references, true and 2.
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue (native_ownerId);
			__args [1] = new JniArgumentValue (native_lockId);
			__args [2] = new JniArgumentValue (@force);
			__args [3] = new JniArgumentValue (@pv);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		} finally {
			// Only the two string references need deleting; the bool and int were never
			// references.
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_ownerId);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_lockId);
		}
	}

	/// <summary>
	/// Delegate cache for getLockSyncUri, whose callback takes a string and an int.
	/// </summary>
	static Delegate? cb_getLockSyncUri_Ljava_lang_String_I;
#pragma warning disable 0169
	static Delegate GetGetLockSyncUri_Ljava_lang_String_IHandler ()
	{
		if (cb_getLockSyncUri_Ljava_lang_String_I is null)
			cb_getLockSyncUri_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_L) n_GetLockSyncUri_Ljava_lang_String_I);
		return cb_getLockSyncUri_Ljava_lang_String_I;
	}

	static global::System.IntPtr n_GetLockSyncUri_Ljava_lang_String_I (nint jnienv, nint native__this, nint native_hint, int pv)
	{
		// The hint string is copied, pv passes through unchanged, and the virtual GetLockSyncUri
		// supplies the result.
		global::Net.Selvofen.MC.Rest.UriFactory __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Rest.UriFactory> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		string? hint = global::Android.Runtime.JNIEnv.GetString (native_hint, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		return global::Android.Runtime.JNIEnv.NewString (__this.GetLockSyncUri (hint!, pv));
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.rest']/class[@name='UriFactory']/method[@name='getLockSyncUri' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
	[global::Android.Runtime.Register ("getLockSyncUri", "(Ljava/lang/String;I)Ljava/lang/String;", "GetGetLockSyncUri_Ljava_lang_String_IHandler")]
	public virtual unsafe string GetLockSyncUri (string? @hint, int @pv)
	{
		// hint is the only reference argument and is deleted in finally.
		global::System.IntPtr native_hint = global::Android.Runtime.JNIEnv.NewString (@hint);
		const string __id = "getLockSyncUri.(Ljava/lang/String;I)Ljava/lang/String;";
		try {
			// Two slots: the String hint, then the int pv, matching "(Ljava/lang/String;I)".
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (native_hint);
			__args [1] = new JniArgumentValue (@pv);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_hint);
		}
	}

	/// <summary>
	/// Delegate cache for getLockUnbindUri.
	/// </summary>
	static Delegate? cb_getLockUnbindUri_Ljava_lang_String_I;
#pragma warning disable 0169
	static Delegate GetGetLockUnbindUri_Ljava_lang_String_IHandler ()
	{
		if (cb_getLockUnbindUri_Ljava_lang_String_I is null)
			cb_getLockUnbindUri_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_L) n_GetLockUnbindUri_Ljava_lang_String_I);
		return cb_getLockUnbindUri_Ljava_lang_String_I;
	}

	static global::System.IntPtr n_GetLockUnbindUri_Ljava_lang_String_I (nint jnienv, nint native__this, nint native_lockId, int pv)
	{
		// lockId is copied from Java and pv passed as received to the virtual GetLockUnbindUri.
		global::Net.Selvofen.MC.Rest.UriFactory __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Rest.UriFactory> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		string? lockId = global::Android.Runtime.JNIEnv.GetString (native_lockId, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		return global::Android.Runtime.JNIEnv.NewString (__this.GetLockUnbindUri (lockId!, pv));
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.rest']/class[@name='UriFactory']/method[@name='getLockUnbindUri' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
	[global::Android.Runtime.Register ("getLockUnbindUri", "(Ljava/lang/String;I)Ljava/lang/String;", "GetGetLockUnbindUri_Ljava_lang_String_IHandler")]
	public virtual unsafe string GetLockUnbindUri (string? @lockId, int @pv)
	{
		// The same string-and-int shape as GetLockSyncUri, with lockId in slot 0 and pv in slot 1.
		global::System.IntPtr native_lockId = global::Android.Runtime.JNIEnv.NewString (@lockId);
		const string __id = "getLockUnbindUri.(Ljava/lang/String;I)Ljava/lang/String;";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (native_lockId);
			__args [1] = new JniArgumentValue (@pv);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// GetString takes over the returned reference, so only native_lockId remains to
			// delete.
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_lockId);
		}
	}

	/// <summary>
	/// Delegate cache for getOwnerGrantsDeleteFromCardUri.
	/// </summary>
	static Delegate? cb_getOwnerGrantsDeleteFromCardUri_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
	static Delegate GetGetOwnerGrantsDeleteFromCardUri_Ljava_lang_String_Ljava_lang_String_Handler ()
	{
		if (cb_getOwnerGrantsDeleteFromCardUri_Ljava_lang_String_Ljava_lang_String_ is null)
			cb_getOwnerGrantsDeleteFromCardUri_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_GetOwnerGrantsDeleteFromCardUri_Ljava_lang_String_Ljava_lang_String_);
		return cb_getOwnerGrantsDeleteFromCardUri_Ljava_lang_String_Ljava_lang_String_;
	}

	static global::System.IntPtr n_GetOwnerGrantsDeleteFromCardUri_Ljava_lang_String_Ljava_lang_String_ (nint jnienv, nint native__this, nint native_ownerId, nint native_grantId)
	{
		// Converts ownerId and grantId and passes them in that order to the virtual
		// GetOwnerGrantsDeleteFromCardUri.
		global::Net.Selvofen.MC.Rest.UriFactory __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Rest.UriFactory> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		string? ownerId = global::Android.Runtime.JNIEnv.GetString (native_ownerId, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		string? grantId = global::Android.Runtime.JNIEnv.GetString (native_grantId, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		return global::Android.Runtime.JNIEnv.NewString (__this.GetOwnerGrantsDeleteFromCardUri (ownerId!, grantId!));
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.rest']/class[@name='UriFactory']/method[@name='getOwnerGrantsDeleteFromCardUri' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
	[global::Android.Runtime.Register ("getOwnerGrantsDeleteFromCardUri", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "GetGetOwnerGrantsDeleteFromCardUri_Ljava_lang_String_Ljava_lang_String_Handler")]
	public virtual unsafe string GetOwnerGrantsDeleteFromCardUri (string? @ownerId, string? @grantId)
	{
		// Two local references, freed in finally whether or not the Java call succeeds.
		global::System.IntPtr native_ownerId = global::Android.Runtime.JNIEnv.NewString (@ownerId);
		global::System.IntPtr native_grantId = global::Android.Runtime.JNIEnv.NewString (@grantId);
		const string __id = "getOwnerGrantsDeleteFromCardUri.(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (native_ownerId);
			__args [1] = new JniArgumentValue (native_grantId);
			// ownerId is in slot 0 and grantId in slot 1; the two are not interchangeable even
			// though both are strings.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_ownerId);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_grantId);
		}
	}

	/// <summary>
	/// Delegate cache for getOwnerGrantsUri.
	/// </summary>
	static Delegate? cb_getOwnerGrantsUri_Ljava_lang_String_;
#pragma warning disable 0169
	static Delegate GetGetOwnerGrantsUri_Ljava_lang_String_Handler ()
	{
		if (cb_getOwnerGrantsUri_Ljava_lang_String_ is null)
			cb_getOwnerGrantsUri_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetOwnerGrantsUri_Ljava_lang_String_);
		return cb_getOwnerGrantsUri_Ljava_lang_String_;
	}

	static global::System.IntPtr n_GetOwnerGrantsUri_Ljava_lang_String_ (nint jnienv, nint native__this, nint native_ownerId)
	{
		// A single ownerId argument is copied and passed to the virtual GetOwnerGrantsUri.
		global::Net.Selvofen.MC.Rest.UriFactory __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Rest.UriFactory> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		string? ownerId = global::Android.Runtime.JNIEnv.GetString (native_ownerId, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		return global::Android.Runtime.JNIEnv.NewString (__this.GetOwnerGrantsUri (ownerId!));
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.rest']/class[@name='UriFactory']/method[@name='getOwnerGrantsUri' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	[global::Android.Runtime.Register ("getOwnerGrantsUri", "(Ljava/lang/String;)Ljava/lang/String;", "GetGetOwnerGrantsUri_Ljava_lang_String_Handler")]
	public virtual unsafe string GetOwnerGrantsUri (string? @ownerId)
	{
		// One local reference for ownerId, deleted in finally.
		global::System.IntPtr native_ownerId = global::Android.Runtime.JNIEnv.NewString (@ownerId);
		const string __id = "getOwnerGrantsUri.(Ljava/lang/String;)Ljava/lang/String;";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_ownerId);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_ownerId);
		}
	}

	/// <summary>
	/// Delegate cache for getProvisionCardUri, which has the same argument shape as getBindCardUri
	/// and getUnformatCardUri.
	/// </summary>
	static Delegate? cb_getProvisionCardUri_Ljava_lang_String_arrayBI;
#pragma warning disable 0169
	static Delegate GetGetProvisionCardUri_Ljava_lang_String_arrayBIHandler ()
	{
		if (cb_getProvisionCardUri_Ljava_lang_String_arrayBI is null)
			cb_getProvisionCardUri_Ljava_lang_String_arrayBI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLI_L) n_GetProvisionCardUri_Ljava_lang_String_arrayBI);
		return cb_getProvisionCardUri_Ljava_lang_String_arrayBI;
	}

	static global::System.IntPtr n_GetProvisionCardUri_Ljava_lang_String_arrayBI (nint jnienv, nint native__this, nint native_manufacturerId, nint native_uid, int pv)
	{
		// native_manufacturerId, native_uid and pv follow the receiver, in the order of the Java
		// parameters.
		global::Net.Selvofen.MC.Rest.UriFactory __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Rest.UriFactory> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		string? manufacturerId = global::Android.Runtime.JNIEnv.GetString (native_manufacturerId, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		// The Java array is copied into a managed byte[] that the managed method receives.
		byte[]? uid = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_uid, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (byte));
		var __ret = global::Android.Runtime.JNIEnv.NewString (__this.GetProvisionCardUri (manufacturerId!, uid!, pv));
		// Writes the managed array back to Java after the call, so changes an override makes to
		// uid are seen by the Java caller.
		if (uid is not null)
			global::Android.Runtime.JNIEnv.CopyArray (uid, native_uid);
		return __ret;
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.rest']/class[@name='UriFactory']/method[@name='getProvisionCardUri' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='byte[]'] and parameter[3][@type='int']]"
	[global::Android.Runtime.Register ("getProvisionCardUri", "(Ljava/lang/String;[BI)Ljava/lang/String;", "GetGetProvisionCardUri_Ljava_lang_String_arrayBIHandler")]
	public virtual unsafe string GetProvisionCardUri (string? @manufacturerId, byte[]? @uid, int @pv)
	{
		// manufacturerId becomes a Java string and uid a new Java byte[] copy of the caller's
		// bytes.
		global::System.IntPtr native_manufacturerId = global::Android.Runtime.JNIEnv.NewString (@manufacturerId);
		global::System.IntPtr native_uid = global::Android.Runtime.JNIEnv.NewArray (@uid);
		// Slots: 0 String manufacturerId, 1 byte[] uid, 2 int pv, matching
		// "(Ljava/lang/String;[BI)".
		const string __id = "getProvisionCardUri.(Ljava/lang/String;[BI)Ljava/lang/String;";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (native_manufacturerId);
			__args [1] = new JniArgumentValue (native_uid);
			__args [2] = new JniArgumentValue (@pv);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_manufacturerId);
			// Array copy-back and delete happen only for a non-null uid; the manufacturerId
			// reference is always deleted.
			if (@uid is not null) {
				// Copies any changes the Java method made to the array back into the caller's uid
				// before the Java array reference is deleted.
				global::Android.Runtime.JNIEnv.CopyArray (native_uid, @uid);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_uid);
			}
			// Keeps the caller's array reachable until the copy-back has finished.
			global::System.GC.KeepAlive (@uid);
		}
	}

	/// <summary>
	/// Delegate cache for getRefreshRclUri, whose third argument is a boxed Java Long rather than a
	/// primitive.
	/// </summary>
	static Delegate? cb_getRefreshRclUri_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_;
#pragma warning disable 0169
	static Delegate GetGetRefreshRclUri_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_Handler ()
	{
		if (cb_getRefreshRclUri_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_ is null)
			cb_getRefreshRclUri_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_L) n_GetRefreshRclUri_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_);
		return cb_getRefreshRclUri_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_;
	}

	static global::System.IntPtr n_GetRefreshRclUri_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_ (nint jnienv, nint native__this, nint native_mobileId, nint native_lockId, nint native_rclSerialNo)
	{
		// The receiver and both strings are handled as in the other callbacks; the Long needs
		// separate treatment below.
		global::Net.Selvofen.MC.Rest.UriFactory __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Rest.UriFactory> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		string? mobileId = global::Android.Runtime.JNIEnv.GetString (native_mobileId, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		string? lockId = global::Android.Runtime.JNIEnv.GetString (native_lockId, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		// Wraps the Java Long object instead of unboxing it, so a null from Java stays null and
		// the managed method sees whether a value was given.
		global::Java.Lang.Long? rclSerialNo = global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (native_rclSerialNo, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		return global::Android.Runtime.JNIEnv.NewString (__this.GetRefreshRclUri (mobileId!, lockId!, rclSerialNo!));
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.rest']/class[@name='UriFactory']/method[@name='getRefreshRclUri' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Long']]"
	[global::Android.Runtime.Register ("getRefreshRclUri", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Long;)Ljava/lang/String;", "GetGetRefreshRclUri_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_Handler")]
	public virtual unsafe string GetRefreshRclUri (string? @mobileId, string? @lockId, global::Java.Lang.Long? @rclSerialNo)
	{
		// Only the two strings get new local references; the Long is passed through its existing
		// handle.
		global::System.IntPtr native_mobileId = global::Android.Runtime.JNIEnv.NewString (@mobileId);
		global::System.IntPtr native_lockId = global::Android.Runtime.JNIEnv.NewString (@lockId);
		const string __id = "getRefreshRclUri.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Long;)Ljava/lang/String;";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (native_mobileId);
			__args [1] = new JniArgumentValue (native_lockId);
			// A null rclSerialNo becomes a null Java reference; otherwise the existing Java Long's
			// handle is used directly, so no reference is created and none needs deleting.
			__args [2] = new JniArgumentValue ((object?) @rclSerialNo is null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) @rclSerialNo).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		} finally {
			// The string references are deleted here, and the Long handle is left alone because
			// this method did not create it.
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_mobileId);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_lockId);
			// Keeps the Long wrapper, and so the Java object behind its handle, reachable until
			// the Java call has returned.
			global::System.GC.KeepAlive (@rclSerialNo);
		}
	}

	/// <summary>
	/// Delegate cache for getRequestKeyUri.
	/// </summary>
	static Delegate? cb_getRequestKeyUri_Ljava_lang_String_I;
#pragma warning disable 0169
	static Delegate GetGetRequestKeyUri_Ljava_lang_String_IHandler ()
	{
		if (cb_getRequestKeyUri_Ljava_lang_String_I is null)
			cb_getRequestKeyUri_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_L) n_GetRequestKeyUri_Ljava_lang_String_I);
		return cb_getRequestKeyUri_Ljava_lang_String_I;
	}

	static global::System.IntPtr n_GetRequestKeyUri_Ljava_lang_String_I (nint jnienv, nint native__this, nint native_mobileId, int maxProtocolVersion)
	{
		// mobileId is copied from Java; maxProtocolVersion arrives as a plain int and is passed
		// through unchanged.
		global::Net.Selvofen.MC.Rest.UriFactory __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Rest.UriFactory> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		string? mobileId = global::Android.Runtime.JNIEnv.GetString (native_mobileId, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		return global::Android.Runtime.JNIEnv.NewString (__this.GetRequestKeyUri (mobileId!, maxProtocolVersion));
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.rest']/class[@name='UriFactory']/method[@name='getRequestKeyUri' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
	[global::Android.Runtime.Register ("getRequestKeyUri", "(Ljava/lang/String;I)Ljava/lang/String;", "GetGetRequestKeyUri_Ljava_lang_String_IHandler")]
	public virtual unsafe string GetRequestKeyUri (string? @mobileId, int @maxProtocolVersion)
	{
		// One string reference is created; the int needs none.
		global::System.IntPtr native_mobileId = global::Android.Runtime.JNIEnv.NewString (@mobileId);
		const string __id = "getRequestKeyUri.(Ljava/lang/String;I)Ljava/lang/String;";
		try {
			// Two slots: the String mobileId, then the int maxProtocolVersion, matching
			// "(Ljava/lang/String;I)".
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (native_mobileId);
			__args [1] = new JniArgumentValue (@maxProtocolVersion);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_mobileId);
		}
	}

	/// <summary>
	/// Delegate cache for getSynchronizeCardUri, the only method here whose first argument is the
	/// byte array itself.
	/// </summary>
	static Delegate? cb_getSynchronizeCardUri_arrayBI;
#pragma warning disable 0169
	static Delegate GetGetSynchronizeCardUri_arrayBIHandler ()
	{
		if (cb_getSynchronizeCardUri_arrayBI is null)
			cb_getSynchronizeCardUri_arrayBI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_L) n_GetSynchronizeCardUri_arrayBI);
		return cb_getSynchronizeCardUri_arrayBI;
	}

	static global::System.IntPtr n_GetSynchronizeCardUri_arrayBI (nint jnienv, nint native__this, nint native_uid, int pv)
	{
		// No string arguments: the receiver is wrapped, then native_uid is copied into a managed
		// array.
		global::Net.Selvofen.MC.Rest.UriFactory __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Rest.UriFactory> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		byte[]? uid = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_uid, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (byte));
		// The managed method gets the copied array and pv; its result is turned into a new Java
		// string before the write-back.
		var __ret = global::Android.Runtime.JNIEnv.NewString (__this.GetSynchronizeCardUri (uid!, pv));
		// The copy back into the Java array happens only when Java passed an array; with null
		// there is nothing to update.
		if (uid is not null)
			global::Android.Runtime.JNIEnv.CopyArray (uid, native_uid);
		return __ret;
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.rest']/class[@name='UriFactory']/method[@name='getSynchronizeCardUri' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='int']]"
	[global::Android.Runtime.Register ("getSynchronizeCardUri", "([BI)Ljava/lang/String;", "GetGetSynchronizeCardUri_arrayBIHandler")]
	public virtual unsafe string GetSynchronizeCardUri (byte[]? @uid, int @pv)
	{
		// uid becomes a new Java byte[] before the try block; no other argument needs conversion.
		global::System.IntPtr native_uid = global::Android.Runtime.JNIEnv.NewArray (@uid);
		const string __id = "getSynchronizeCardUri.([BI)Ljava/lang/String;";
		try {
			// Slot 0 is the byte[] uid and slot 1 the int pv, matching "([BI)".
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (native_uid);
			__args [1] = new JniArgumentValue (@pv);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		} finally {
			// This method creates no string reference, so the finally block only handles the
			// array, and only when uid is non-null.
			if (@uid is not null) {
				// Brings any changes made by the Java method back into the caller's array before
				// the Java copy is deleted.
				global::Android.Runtime.JNIEnv.CopyArray (native_uid, @uid);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_uid);
			}
			global::System.GC.KeepAlive (@uid);
		}
	}

	/// <summary>
	/// Delegate cache for getUnformatCardUri, which has the same argument shape as
	/// getProvisionCardUri.
	/// </summary>
	static Delegate? cb_getUnformatCardUri_Ljava_lang_String_arrayBI;
#pragma warning disable 0169
	static Delegate GetGetUnformatCardUri_Ljava_lang_String_arrayBIHandler ()
	{
		if (cb_getUnformatCardUri_Ljava_lang_String_arrayBI is null)
			cb_getUnformatCardUri_Ljava_lang_String_arrayBI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLI_L) n_GetUnformatCardUri_Ljava_lang_String_arrayBI);
		return cb_getUnformatCardUri_Ljava_lang_String_arrayBI;
	}

	static global::System.IntPtr n_GetUnformatCardUri_Ljava_lang_String_arrayBI (nint jnienv, nint native__this, nint native_manufacturerId, nint native_uid, int pv)
	{
		// Converts manufacturerId and the uid array and passes pv through to the virtual
		// GetUnformatCardUri.
		global::Net.Selvofen.MC.Rest.UriFactory __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Rest.UriFactory> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		string? manufacturerId = global::Android.Runtime.JNIEnv.GetString (native_manufacturerId, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		byte[]? uid = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_uid, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (byte));
		var __ret = global::Android.Runtime.JNIEnv.NewString (__this.GetUnformatCardUri (manufacturerId!, uid!, pv));
		// Writes the managed array back into Java's array when one was passed, as in the other
		// byte-array callbacks.
		if (uid is not null)
			global::Android.Runtime.JNIEnv.CopyArray (uid, native_uid);
		return __ret;
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.rest']/class[@name='UriFactory']/method[@name='getUnformatCardUri' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='byte[]'] and parameter[3][@type='int']]"
	[global::Android.Runtime.Register ("getUnformatCardUri", "(Ljava/lang/String;[BI)Ljava/lang/String;", "GetGetUnformatCardUri_Ljava_lang_String_arrayBIHandler")]
	public virtual unsafe string GetUnformatCardUri (string? @manufacturerId, byte[]? @uid, int @pv)
	{
		// Same conversion as GetProvisionCardUri: one Java string and one Java byte[] copy.
		global::System.IntPtr native_manufacturerId = global::Android.Runtime.JNIEnv.NewString (@manufacturerId);
		global::System.IntPtr native_uid = global::Android.Runtime.JNIEnv.NewArray (@uid);
		const string __id = "getUnformatCardUri.(Ljava/lang/String;[BI)Ljava/lang/String;";
		try {
			// Slots: 0 manufacturerId, 1 uid, 2 pv, matching the Java signature in the key below.
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (native_manufacturerId);
			__args [1] = new JniArgumentValue (native_uid);
			__args [2] = new JniArgumentValue (@pv);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_manufacturerId);
			// The uid copy-back and delete are skipped when the caller passed null; manufacturerId
			// is always deleted.
			if (@uid is not null) {
				global::Android.Runtime.JNIEnv.CopyArray (native_uid, @uid);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_uid);
			}
			// Keeps the caller's array reachable through the whole finally block.
			global::System.GC.KeepAlive (@uid);
		}
	}

	/// <summary>
	/// Delegate cache for getUpdateMobileUri.
	/// </summary>
	static Delegate? cb_getUpdateMobileUri_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
	static Delegate GetGetUpdateMobileUri_Ljava_lang_String_Ljava_lang_String_Handler ()
	{
		if (cb_getUpdateMobileUri_Ljava_lang_String_Ljava_lang_String_ is null)
			cb_getUpdateMobileUri_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_GetUpdateMobileUri_Ljava_lang_String_Ljava_lang_String_);
		return cb_getUpdateMobileUri_Ljava_lang_String_Ljava_lang_String_;
	}

	static global::System.IntPtr n_GetUpdateMobileUri_Ljava_lang_String_Ljava_lang_String_ (nint jnienv, nint native__this, nint native_userId, nint native_mobileId)
	{
		// Copies userId and mobileId from Java, in that order, and calls the virtual
		// GetUpdateMobileUri.
		global::Net.Selvofen.MC.Rest.UriFactory __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Rest.UriFactory> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		string? userId = global::Android.Runtime.JNIEnv.GetString (native_userId, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		string? mobileId = global::Android.Runtime.JNIEnv.GetString (native_mobileId, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		return global::Android.Runtime.JNIEnv.NewString (__this.GetUpdateMobileUri (userId!, mobileId!));
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.rest']/class[@name='UriFactory']/method[@name='getUpdateMobileUri' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
	[global::Android.Runtime.Register ("getUpdateMobileUri", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "GetGetUpdateMobileUri_Ljava_lang_String_Ljava_lang_String_Handler")]
	public virtual unsafe string GetUpdateMobileUri (string? @userId, string? @mobileId)
	{
		// userId is converted first and mobileId second, matching slots 0 and 1.
		global::System.IntPtr native_userId = global::Android.Runtime.JNIEnv.NewString (@userId);
		global::System.IntPtr native_mobileId = global::Android.Runtime.JNIEnv.NewString (@mobileId);
		const string __id = "getUpdateMobileUri.(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (native_userId);
			__args [1] = new JniArgumentValue (native_mobileId);
			// The Java method combines the two identifiers into the URL; this wrapper only moves
			// the values across JNI.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_userId);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_mobileId);
		}
	}

	/// <summary>
	/// Delegate cache for getUpdatePushRecordsUri.
	/// </summary>
	static Delegate? cb_getUpdatePushRecordsUri_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
	static Delegate GetGetUpdatePushRecordsUri_Ljava_lang_String_Ljava_lang_String_Handler ()
	{
		if (cb_getUpdatePushRecordsUri_Ljava_lang_String_Ljava_lang_String_ is null)
			cb_getUpdatePushRecordsUri_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_GetUpdatePushRecordsUri_Ljava_lang_String_Ljava_lang_String_);
		return cb_getUpdatePushRecordsUri_Ljava_lang_String_Ljava_lang_String_;
	}

	static global::System.IntPtr n_GetUpdatePushRecordsUri_Ljava_lang_String_Ljava_lang_String_ (nint jnienv, nint native__this, nint native_mobileId, nint native_lockId)
	{
		// Copies mobileId and lockId and calls the virtual GetUpdatePushRecordsUri.
		global::Net.Selvofen.MC.Rest.UriFactory __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Rest.UriFactory> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		string? mobileId = global::Android.Runtime.JNIEnv.GetString (native_mobileId, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		string? lockId = global::Android.Runtime.JNIEnv.GetString (native_lockId, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		return global::Android.Runtime.JNIEnv.NewString (__this.GetUpdatePushRecordsUri (mobileId!, lockId!));
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.rest']/class[@name='UriFactory']/method[@name='getUpdatePushRecordsUri' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
	[global::Android.Runtime.Register ("getUpdatePushRecordsUri", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "GetGetUpdatePushRecordsUri_Ljava_lang_String_Ljava_lang_String_Handler")]
	public virtual unsafe string GetUpdatePushRecordsUri (string? @mobileId, string? @lockId)
	{
		// Two local references, released in finally after the call.
		global::System.IntPtr native_mobileId = global::Android.Runtime.JNIEnv.NewString (@mobileId);
		global::System.IntPtr native_lockId = global::Android.Runtime.JNIEnv.NewString (@lockId);
		const string __id = "getUpdatePushRecordsUri.(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (native_mobileId);
			__args [1] = new JniArgumentValue (native_lockId);
			// mobileId is in slot 0 and lockId in slot 1, as in GetRefreshRclUri, but without the
			// Long.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_mobileId);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_lockId);
		}
	}

	/// <summary>
	/// Delegate cache for getUserGrantUri.
	/// </summary>
	static Delegate? cb_getUserGrantUri_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
	static Delegate GetGetUserGrantUri_Ljava_lang_String_Ljava_lang_String_Handler ()
	{
		if (cb_getUserGrantUri_Ljava_lang_String_Ljava_lang_String_ is null)
			cb_getUserGrantUri_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_GetUserGrantUri_Ljava_lang_String_Ljava_lang_String_);
		return cb_getUserGrantUri_Ljava_lang_String_Ljava_lang_String_;
	}

	static global::System.IntPtr n_GetUserGrantUri_Ljava_lang_String_Ljava_lang_String_ (nint jnienv, nint native__this, nint native_userId, nint native_grantId)
	{
		// userId and grantId are copied from Java and passed in that order.
		global::Net.Selvofen.MC.Rest.UriFactory __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Rest.UriFactory> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		string? userId = global::Android.Runtime.JNIEnv.GetString (native_userId, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		string? grantId = global::Android.Runtime.JNIEnv.GetString (native_grantId, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		return global::Android.Runtime.JNIEnv.NewString (__this.GetUserGrantUri (userId!, grantId!));
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.rest']/class[@name='UriFactory']/method[@name='getUserGrantUri' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
	[global::Android.Runtime.Register ("getUserGrantUri", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "GetGetUserGrantUri_Ljava_lang_String_Ljava_lang_String_Handler")]
	public virtual unsafe string GetUserGrantUri (string? @userId, string? @grantId)
	{
		// Both identifiers become local references that the finally block deletes.
		global::System.IntPtr native_userId = global::Android.Runtime.JNIEnv.NewString (@userId);
		global::System.IntPtr native_grantId = global::Android.Runtime.JNIEnv.NewString (@grantId);
		const string __id = "getUserGrantUri.(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (native_userId);
			__args [1] = new JniArgumentValue (native_grantId);
			// Returns the Java method's URL for one grant of one user, in the order of the two
			// identifiers.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_userId);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_grantId);
		}
	}

	/// <summary>
	/// Delegate cache for getUserGrantsUri.
	/// </summary>
	static Delegate? cb_getUserGrantsUri_Ljava_lang_String_;
#pragma warning disable 0169
	static Delegate GetGetUserGrantsUri_Ljava_lang_String_Handler ()
	{
		if (cb_getUserGrantsUri_Ljava_lang_String_ is null)
			cb_getUserGrantsUri_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetUserGrantsUri_Ljava_lang_String_);
		return cb_getUserGrantsUri_Ljava_lang_String_;
	}

	static global::System.IntPtr n_GetUserGrantsUri_Ljava_lang_String_ (nint jnienv, nint native__this, nint native_userId)
	{
		// Only userId is passed; it is copied and handed to the virtual GetUserGrantsUri.
		global::Net.Selvofen.MC.Rest.UriFactory __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Rest.UriFactory> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		string? userId = global::Android.Runtime.JNIEnv.GetString (native_userId, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		return global::Android.Runtime.JNIEnv.NewString (__this.GetUserGrantsUri (userId!));
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.rest']/class[@name='UriFactory']/method[@name='getUserGrantsUri' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	[global::Android.Runtime.Register ("getUserGrantsUri", "(Ljava/lang/String;)Ljava/lang/String;", "GetGetUserGrantsUri_Ljava_lang_String_Handler")]
	public virtual unsafe string GetUserGrantsUri (string? @userId)
	{
		// One local reference for userId, deleted in finally.
		global::System.IntPtr native_userId = global::Android.Runtime.JNIEnv.NewString (@userId);
		const string __id = "getUserGrantsUri.(Ljava/lang/String;)Ljava/lang/String;";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_userId);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_userId);
		}
	}

	/// <summary>
	/// Delegate cache for getUserInfoUri, the only method here whose sole argument is a bool.
	/// </summary>
	static Delegate? cb_getUserInfoUri_Z;
#pragma warning disable 0169
	static Delegate GetGetUserInfoUri_ZHandler ()
	{
		if (cb_getUserInfoUri_Z is null)
			cb_getUserInfoUri_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_L) n_GetUserInfoUri_Z);
		return cb_getUserInfoUri_Z;
	}

	static global::System.IntPtr n_GetUserInfoUri_Z (nint jnienv, nint native__this, bool includeOwner)
	{
		// includeOwner arrives as a plain bool, so no argument conversion is needed before the
		// virtual call.
		global::Net.Selvofen.MC.Rest.UriFactory __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Rest.UriFactory> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		return global::Android.Runtime.JNIEnv.NewString (__this.GetUserInfoUri (includeOwner));
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.rest']/class[@name='UriFactory']/method[@name='getUserInfoUri' and count(parameter)=1 and parameter[1][@type='boolean']]"
	[global::Android.Runtime.Register ("getUserInfoUri", "(Z)Ljava/lang/String;", "GetGetUserInfoUri_ZHandler")]
	public virtual unsafe string GetUserInfoUri (bool @includeOwner)
	{
		// There is no try/finally here because no local references are created: the single
		// argument is a primitive.
		const string __id = "getUserInfoUri.(Z)Ljava/lang/String;";
		JniArgumentValue* __args = stackalloc JniArgumentValue [1];
		// The flag goes into slot 0 as a JNI boolean, matching "(Z)".
		__args [0] = new JniArgumentValue (@includeOwner);
		var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
		// As elsewhere, GetString takes over and deletes the returned reference, and ! performs no
		// run-time check.
		return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
	}

}
