/*
 * Managed peer for the Java class net/selvofen/mc/rest/RestHandlerImpl, bridging calls in both
 * directions over JNI. Calls made from .NET pack their arguments into JNI values and call the Java
 * method through the static _members table. Calls made from Java into a managed override arrive
 * through static n_ callbacks, whose delegates are built on first request and cached in static
 * fields. The constructor passes a request-body handler and a response-body handler to the Java
 * constructor. The nested invoker classes wrap any Java object that implements one of these
 * handler interfaces and look up each Java method ID on first use.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Selvofen.MC.Rest {

	// Metadata.xml XPath class reference: path="/api/package[@name='net.selvofen.mc.rest']/class[@name='RestHandlerImpl']"
	[global::Android.Runtime.Register ("net/selvofen/mc/rest/RestHandlerImpl", DoNotGenerateAcw=true)]
	public class RestHandlerImpl : global::Net.Selvofen.MC.Rest.AbstractRestHandler {

		/// <summary>
		/// Returns the JNI class handle held by _members. The `new` modifier hides the abstract
		/// base's member of the same name, so code in this type sees RestHandlerImpl's Java class
		/// and not the base's.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns _members, so every InstanceMethods call made by this peer resolves against the
		/// RestHandlerImpl Java class.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Security", "CA1910:AvoidAccessingMemberBeforeObjectIsFullyConstructed", Justification = "Only checks whether this instance is a subclass, and doesn't virtually invoke the returned type.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, gives the base peer code the Java class handle and the
		/// managed type that mark this binding's level in the type hierarchy.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Security", "CA1910:AvoidAccessingMemberBeforeObjectIsFullyConstructed", Justification = "Only checks whether this instance is a subclass, and doesn't virtually invoke the returned type.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Security", "CA1910:AvoidAccessingMemberBeforeObjectIsFullyConstructed", Justification = "Only checks whether this instance is a subclass, and doesn't virtually invoke the returned type.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps a Java object that already exists. The transfer value says
		/// whether this wrapper takes over the reference passed in or leaves it with the caller.
		/// </summary>
		protected RestHandlerImpl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='net.selvofen.mc.rest']/class[@name='RestHandlerImpl']/constructor[@name='RestHandlerImpl' and count(parameter)=2 and parameter[1][@type='net.selvofen.mc.rest.RestHandlerImpl.RequestBodyHandler'] and parameter[2][@type='net.selvofen.mc.rest.RestHandlerImpl.ResponseBodyHandler']]"
		[global::Android.Runtime.Register (".ctor", "(Lnet/selvofen/mc/rest/RestHandlerImpl$RequestBodyHandler;Lnet/selvofen/mc/rest/RestHandlerImpl$ResponseBodyHandler;)V", "")]
		public unsafe RestHandlerImpl (global::Net.Selvofen.MC.Rest.RestHandlerImpl.IRequestBodyHandler requestBodyHandler, global::Net.Selvofen.MC.Rest.RestHandlerImpl.IResponseBodyHandler responseBodyHandler) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle here means a Java instance is already attached to this peer.
			// Returning early avoids creating a second Java object that nothing would reference.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// Two stack slots, one per Java constructor parameter. A null handler is sent as
				// IntPtr.Zero, which Java receives as null.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((requestBodyHandler == null) ? IntPtr.Zero : ((global::Java.Lang.Object) requestBodyHandler).Handle);
				__args [1] = new JniArgumentValue ((responseBodyHandler == null) ? IntPtr.Zero : ((global::Java.Lang.Object) responseBodyHandler).Handle);
				// Passes the runtime type of this object, which may be a managed subclass, so the
				// matching Java class is chosen. StartCreateInstance allocates the object, and
				// FinishCreateInstance then runs the constructor that the signature names.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lnet/selvofen/mc/rest/RestHandlerImpl$RequestBodyHandler;Lnet/selvofen/mc/rest/RestHandlerImpl$ResponseBodyHandler;)V", ((object) this).GetType (), __args);
				// The handle must be attached before FinishCreateInstance runs the Java
				// constructor. If that constructor calls back into overridden methods, the
				// callbacks must be able to find this peer. TransferLocalRef lets the peer take
				// over the local reference that creation returned.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lnet/selvofen/mc/rest/RestHandlerImpl$RequestBodyHandler;Lnet/selvofen/mc/rest/RestHandlerImpl$ResponseBodyHandler;)V", this, __args);
			} finally {
				// Keeps both handler wrappers reachable until JNI is done with their raw handles,
				// even if an exception is thrown part way.
				global::System.GC.KeepAlive (requestBodyHandler);
				global::System.GC.KeepAlive (responseBodyHandler);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Cache for the delegate that lets Java reach a managed override of
		/// addSpecificRequestData. It stays null until the connector method below is first asked
		/// for it.
		/// </summary>
		static Delegate? cb_addSpecificRequestData_Lnet_selvofen_mc_rest_HttpRequest_Builder_Ljava_lang_Object_;
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate? cb_parseContent_arrayBLjava_lang_reflect_Type_;
#pragma warning restore 0169

		/// <summary>
		/// Connector method named in the Register attribute of AddSpecificRequestData. It builds
		/// the native-callable wrapper once and returns the cached delegate on later calls.
		/// </summary>
		static Delegate GetAddSpecificRequestData_Lnet_selvofen_mc_rest_HttpRequest_Builder_Ljava_lang_Object_Handler ()
		{
			if (cb_addSpecificRequestData_Lnet_selvofen_mc_rest_HttpRequest_Builder_Ljava_lang_Object_ == null)
				cb_addSpecificRequestData_Lnet_selvofen_mc_rest_HttpRequest_Builder_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_AddSpecificRequestData_Lnet_selvofen_mc_rest_HttpRequest_Builder_Ljava_lang_Object_);
			return cb_addSpecificRequestData_Lnet_selvofen_mc_rest_HttpRequest_Builder_Ljava_lang_Object_;
		}

		/// <summary>
		/// Runs when Java calls addSpecificRequestData on an object backed by this managed peer.
		/// Each handle is wrapped with DoNotTransfer because the references still belong to the
		/// Java caller. The call then goes to the virtual managed method, so a C# override is the
		/// one that runs.
		/// </summary>
		static void n_AddSpecificRequestData_Lnet_selvofen_mc_rest_HttpRequest_Builder_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_httpRequest, IntPtr native_data)
		{
			global::Net.Selvofen.MC.Rest.RestHandlerImpl __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Rest.RestHandlerImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Net.Selvofen.MC.Rest.HttpRequest.Builder? httpRequest = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Rest.HttpRequest.Builder> (native_httpRequest, JniHandleOwnership.DoNotTransfer)!;
			// A Java null here yields a null managed object. It is passed on unchanged, despite
			// the non-null annotation.
			global::Java.Lang.Object? data = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_data, JniHandleOwnership.DoNotTransfer);
			__this.AddSpecificRequestData (httpRequest!, data!);
		}

		/// <summary>
		/// Calls the Java method through a virtual invoke, so an override in a Java subclass takes
		/// effect.
		/// </summary>
		[global::Android.Runtime.Register ("addSpecificRequestData", "(Lnet/selvofen/mc/rest/HttpRequest$Builder;Ljava/lang/Object;)V", "GetAddSpecificRequestData_Lnet_selvofen_mc_rest_HttpRequest_Builder_Ljava_lang_Object_Handler")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"TIn"})]
		protected unsafe override void AddSpecificRequestData (global::Net.Selvofen.MC.Rest.HttpRequest.Builder httpRequest, global::Java.Lang.Object data)
		{
			// Makes a fresh local reference for data. It is released in the finally block so each
			// call leaves no reference behind.
			IntPtr native_data = JNIEnv.ToLocalJniHandle (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((httpRequest == null) ? IntPtr.Zero : ((global::Java.Lang.Object) httpRequest).Handle);
				__args [1] = new JniArgumentValue (native_data);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("addSpecificRequestData.(Lnet/selvofen/mc/rest/HttpRequest$Builder;Ljava/lang/Object;)V", this, __args);
			} finally {
				// Runs even if the Java method throws, so the local reference is always deleted.
				JNIEnv.DeleteLocalRef (native_data);
				global::System.GC.KeepAlive (httpRequest);
				global::System.GC.KeepAlive (data);
			}
		}

		/// <summary>
		/// Connector for parseContent. It creates the native wrapper for n_ParseContent once and
		/// reuses the cached delegate afterward.
		/// </summary>
		static Delegate GetParseContent_arrayBLjava_lang_reflect_Type_Handler ()
		{
			if (cb_parseContent_arrayBLjava_lang_reflect_Type_ == null)
				cb_parseContent_arrayBLjava_lang_reflect_Type_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_ParseContent_arrayBLjava_lang_reflect_Type_);
			return cb_parseContent_arrayBLjava_lang_reflect_Type_;
		}

		/// <summary>
		/// Runs when Java calls parseContent on a managed peer. The Java byte array is copied into
		/// a new managed array. The managed result becomes a local reference that is handed back to
		/// Java as the return value.
		/// </summary>
		static IntPtr n_ParseContent_arrayBLjava_lang_reflect_Type_ (IntPtr jnienv, IntPtr native__this, IntPtr native_body, IntPtr native_responseType)
		{
			global::Net.Selvofen.MC.Rest.RestHandlerImpl __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Rest.RestHandlerImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[] body = (byte[]) JNIEnv.GetArray (native_body, JniHandleOwnership.DoNotTransfer, typeof (byte));
			global::Java.Lang.Reflect.IType? responseType = global::Java.Lang.Object.GetObject<global::Java.Lang.Reflect.IType> (native_responseType, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.ParseContent (body, responseType!));
			// Copies the managed array back over the Java array, so edits the override made in
			// place are visible to the Java caller. For example, if the override sets body[0] to
			// 0, Java then reads 0 at that index.
			if (body != null)
				JNIEnv.CopyArray (body, native_body);
			return __ret;
		}

		/// <summary>
		/// Copies body into a new Java byte array, calls the Java parseContent through a virtual
		/// invoke, and wraps the returned object with TransferLocalRef so the wrapper takes over
		/// the reference.
		/// </summary>
		[global::Android.Runtime.Register ("parseContent", "([BLjava/lang/reflect/Type;)Ljava/lang/Object;", "GetParseContent_arrayBLjava_lang_reflect_Type_Handler")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"TOut"})]
		protected unsafe override global::Java.Lang.Object? ParseContent (byte[] body, global::Java.Lang.Reflect.IType? responseType)
		{
			IntPtr native_body = JNIEnv.NewArray (body);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_body);
				__args [1] = new JniArgumentValue ((responseType == null) ? IntPtr.Zero : ((global::Java.Lang.Object) responseType).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("parseContent.([BLjava/lang/reflect/Type;)Ljava/lang/Object;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Only when a body was passed in, this copies the Java array back into it, so any
				// in-place changes made by the Java code reach the managed caller. The temporary
				// array reference is then freed.
				if (body != null) {
					JNIEnv.CopyArray (native_body, body);
					JNIEnv.DeleteLocalRef (native_body);
				}
				global::System.GC.KeepAlive (body);
				global::System.GC.KeepAlive (responseType);
			}
		}

		/// <summary>
		/// Peer table shared by all instances, pairing the JNI class name with this managed type.
		/// Every instance call above resolves its method IDs through it. The `new` modifier hides
		/// the base class's own table.
		/// </summary>
		private static readonly new global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("net/selvofen/mc/rest/RestHandlerImpl", typeof (RestHandlerImpl));

		// Metadata.xml XPath interface reference: path="/api/package[@name='net.selvofen.mc.rest']/class[@name='RestHandlerImpl']/interface[@name='RestHandlerImpl.RequestBodyHandler']"
		[global::Android.Runtime.Register ("net/selvofen/mc/rest/RestHandlerImpl$RequestBodyHandler", DoNotGenerateAcw=true)]
		internal class IRequestBodyHandlerInvoker : global::Java.Lang.Object, global::Net.Selvofen.MC.Rest.RestHandlerImpl.IRequestBodyHandler {

			/// <summary>
			/// Global reference to the runtime class of the wrapped Java object, not to the
			/// interface. Method IDs are looked up on it. It is set in the constructor and released
			/// in Dispose.
			/// </summary>
			IntPtr class_ref;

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

			/// <summary>
			/// Returns the managed object for a handle, typed as IRequestBodyHandler, and passes
			/// the ownership choice through to Java.Lang.Object.GetObject.
			/// </summary>
			public static new global::Net.Selvofen.MC.Rest.RestHandlerImpl.IRequestBodyHandler? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Rest.RestHandlerImpl.IRequestBodyHandler> (handle, transfer);
			}

			/// <summary>
			/// Called in the base-constructor argument, so a handle whose object does not implement
			/// RequestBodyHandler fails with InvalidCastException before any wrapper state exists.
			/// The message includes the object's actual Java class name.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "net.selvofen.mc.rest.RestHandlerImpl.RequestBodyHandler"));
				return handle;
			}

			/// <summary>
			/// Frees the global class reference, then zeroes it so that a second Dispose skips the
			/// delete.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// The handle is validated first. The object's class is fetched as a local reference
			/// and promoted to a global one, because a local reference is only valid until the
			/// current native frame returns. The local copy is then deleted.
			/// </summary>
			public IRequestBodyHandlerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Peer table for the RequestBodyHandler interface. Its class handle, exposed by
			/// java_class_ref, is what Validate tests against.
			/// </summary>
			static readonly JniPeerMembers _members =  new XAPeerMembers ("net/selvofen/mc/rest/RestHandlerImpl$RequestBodyHandler", typeof (IRequestBodyHandlerInvoker));

			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

#pragma warning disable 0169
			static Delegate? cb_getContentType;
#pragma warning restore 0169

#pragma warning disable 0169
			/// <summary>
			/// Per-instance cache of the getContentType method ID. Zero means it has not been
			/// looked up yet.
			/// </summary>
			IntPtr id_getContentType;
#pragma warning restore 0169

			/// <summary>
			/// Runs when Java calls getContentType on a managed implementation. The managed string
			/// is converted into a new Java string, which is returned to the caller.
			/// </summary>
			static IntPtr n_GetContentType (IntPtr jnienv, IntPtr native__this)
			{
				global::Net.Selvofen.MC.Rest.RestHandlerImpl.IRequestBodyHandler __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Rest.RestHandlerImpl.IRequestBodyHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.NewString (__this.ContentType);
			}

			/// <summary>
			/// Connector for getContentType, named in the interface's Register attribute. It builds
			/// the delegate once and caches it.
			/// </summary>
			static Delegate GetGetContentTypeHandler ()
			{
				if (cb_getContentType == null)
					cb_getContentType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetContentType);
				return cb_getContentType;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.rest']/class[@name='RestHandlerImpl.RequestBodyHandler']/method[@name='getContentType' and count(parameter)=0]"
			public unsafe string ContentType {
				// Looks up the method ID on the first access only, calls getContentType on the
				// wrapped object, and converts the result to a .NET string. TransferLocalRef
				// releases the returned local reference after the conversion.
				get {
					if (id_getContentType == IntPtr.Zero)
						id_getContentType = JNIEnv.GetMethodID (class_ref, "getContentType", "()Ljava/lang/String;");
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getContentType), JniHandleOwnership.TransferLocalRef)!;
				}
			}

#pragma warning disable 0169
			static Delegate? cb_serialize_Ljava_lang_Object_;
#pragma warning restore 0169

#pragma warning disable 0169
			IntPtr id_serialize_Ljava_lang_Object_;
#pragma warning restore 0169

			/// <summary>
			/// Runs when Java calls serialize on a managed implementation. The argument is wrapped
			/// without taking ownership, and the managed byte array that comes back is copied into
			/// a new Java array for the return value.
			/// </summary>
			static IntPtr n_Serialize_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Net.Selvofen.MC.Rest.RestHandlerImpl.IRequestBodyHandler __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Rest.RestHandlerImpl.IRequestBodyHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Java.Lang.Object? p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewArray (__this.Serialize (p0!));
			}

			/// <summary>
			/// Connector for serialize. It creates the wrapper delegate for n_Serialize once and
			/// caches it.
			/// </summary>
			static Delegate GetSerialize_Ljava_lang_Object_Handler ()
			{
				if (cb_serialize_Ljava_lang_Object_ == null)
					cb_serialize_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Serialize_Ljava_lang_Object_);
				return cb_serialize_Ljava_lang_Object_;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.rest']/class[@name='RestHandlerImpl.RequestBodyHandler']/method[@name='serialize' and count(parameter)=1 and parameter[1][@type='T']]"
			public unsafe byte[] Serialize (global::Java.Lang.Object p0)
			{
				// Finds the serialize method ID on first use. The argument is passed as a new
				// local reference, and the returned Java array is copied into a managed byte
				// array, with its reference released by TransferLocalRef.
				if (id_serialize_Ljava_lang_Object_ == IntPtr.Zero)
					id_serialize_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "serialize", "(Ljava/lang/Object;)[B");
				IntPtr native_p0 = JNIEnv.ToLocalJniHandle (p0);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				byte[] __ret = (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_serialize_Ljava_lang_Object_, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
				JNIEnv.DeleteLocalRef (native_p0);
				return __ret;
			}

		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='net.selvofen.mc.rest']/class[@name='RestHandlerImpl']/interface[@name='RestHandlerImpl.ResponseBodyHandler']"
		[global::Android.Runtime.Register ("net/selvofen/mc/rest/RestHandlerImpl$ResponseBodyHandler", DoNotGenerateAcw=true)]
		internal class IResponseBodyHandlerInvoker : global::Java.Lang.Object, global::Net.Selvofen.MC.Rest.RestHandlerImpl.IResponseBodyHandler {

			/// <summary>
			/// Global reference to the wrapped object's runtime class. It is used for method-ID
			/// lookups and freed in Dispose.
			/// </summary>
			IntPtr class_ref;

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

			public static new global::Net.Selvofen.MC.Rest.RestHandlerImpl.IResponseBodyHandler? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Rest.RestHandlerImpl.IResponseBodyHandler> (handle, transfer);
			}

			/// <summary>
			/// Throws InvalidCastException before construction if the Java object does not
			/// implement ResponseBodyHandler.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "net.selvofen.mc.rest.RestHandlerImpl.ResponseBodyHandler"));
				return handle;
			}

			/// <summary>
			/// Deletes the global class reference once and zeroes the field, so that repeated
			/// disposal is harmless.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Promotes the object's class to a global reference that outlives the current JNI
			/// frame, then drops the local reference.
			/// </summary>
			public IResponseBodyHandlerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Peer table for the ResponseBodyHandler interface, used by Validate through
			/// java_class_ref.
			/// </summary>
			static readonly JniPeerMembers _members =  new XAPeerMembers ("net/selvofen/mc/rest/RestHandlerImpl$ResponseBodyHandler", typeof (IResponseBodyHandlerInvoker));

			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

#pragma warning disable 0169
			static Delegate? cb_getAccept;
#pragma warning restore 0169

#pragma warning disable 0169
			IntPtr id_getAccept;
#pragma warning restore 0169

			/// <summary>
			/// Runs when Java calls getAccept on a managed implementation. It returns the Accept
			/// value as a new Java string.
			/// </summary>
			static IntPtr n_GetAccept (IntPtr jnienv, IntPtr native__this)
			{
				global::Net.Selvofen.MC.Rest.RestHandlerImpl.IResponseBodyHandler __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Rest.RestHandlerImpl.IResponseBodyHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.NewString (__this.Accept);
			}

			static Delegate GetGetAcceptHandler ()
			{
				if (cb_getAccept == null)
					cb_getAccept = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAccept);
				return cb_getAccept;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.rest']/class[@name='RestHandlerImpl.ResponseBodyHandler']/method[@name='getAccept' and count(parameter)=0]"
			public unsafe string Accept {
				get {
					// Looks up getAccept once per wrapper, then calls it and converts the returned
					// Java string, freeing the local reference.
					if (id_getAccept == IntPtr.Zero)
						id_getAccept = JNIEnv.GetMethodID (class_ref, "getAccept", "()Ljava/lang/String;");
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getAccept), JniHandleOwnership.TransferLocalRef)!;
				}
			}

#pragma warning disable 0169
			static Delegate? cb_getAcceptCharset;
#pragma warning restore 0169

#pragma warning disable 0169
			IntPtr id_getAcceptCharset;
#pragma warning restore 0169

			/// <summary>
			/// Runs when Java calls getAcceptCharset on a managed implementation. The managed
			/// string is returned as a new Java string.
			/// </summary>
			static IntPtr n_GetAcceptCharset (IntPtr jnienv, IntPtr native__this)
			{
				global::Net.Selvofen.MC.Rest.RestHandlerImpl.IResponseBodyHandler __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Rest.RestHandlerImpl.IResponseBodyHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.NewString (__this.AcceptCharset);
			}

			static Delegate GetGetAcceptCharsetHandler ()
			{
				if (cb_getAcceptCharset == null)
					cb_getAcceptCharset = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAcceptCharset);
				return cb_getAcceptCharset;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.rest']/class[@name='RestHandlerImpl.ResponseBodyHandler']/method[@name='getAcceptCharset' and count(parameter)=0]"
			public unsafe string AcceptCharset {
				get {
					// Caches the getAcceptCharset method ID on first use. Each call then converts
					// the returned string and releases its local reference.
					if (id_getAcceptCharset == IntPtr.Zero)
						id_getAcceptCharset = JNIEnv.GetMethodID (class_ref, "getAcceptCharset", "()Ljava/lang/String;");
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getAcceptCharset), JniHandleOwnership.TransferLocalRef)!;
				}
			}

#pragma warning disable 0169
			static Delegate? cb_deserialize_arrayBLjava_lang_reflect_Type_;
#pragma warning restore 0169

#pragma warning disable 0169
			IntPtr id_deserialize_arrayBLjava_lang_reflect_Type_;
#pragma warning restore 0169

			/// <summary>
			/// Runs when Java calls deserialize on a managed implementation. The Java bytes are
			/// copied into a managed array, and a null array or type is passed on as null. The
			/// result goes back to Java as a local reference.
			/// </summary>
			static IntPtr n_Deserialize_arrayBLjava_lang_reflect_Type_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				global::Net.Selvofen.MC.Rest.RestHandlerImpl.IResponseBodyHandler __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Rest.RestHandlerImpl.IResponseBodyHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				byte[]? p0 = (byte[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
				global::Java.Lang.Reflect.IType? p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Reflect.IType> (native_p1, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Deserialize (p0!, p1!));
				// Writes any in-place changes to the managed array back to the Java array that the
				// caller passed in.
				if (p0 != null)
					JNIEnv.CopyArray (p0, native_p0);
				return __ret;
			}

			/// <summary>
			/// Connector for deserialize. It builds the delegate for n_Deserialize once and caches
			/// it.
			/// </summary>
			static Delegate GetDeserialize_arrayBLjava_lang_reflect_Type_Handler ()
			{
				if (cb_deserialize_arrayBLjava_lang_reflect_Type_ == null)
					cb_deserialize_arrayBLjava_lang_reflect_Type_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_Deserialize_arrayBLjava_lang_reflect_Type_);
				return cb_deserialize_arrayBLjava_lang_reflect_Type_;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.rest']/class[@name='RestHandlerImpl.ResponseBodyHandler']/method[@name='deserialize' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='java.lang.reflect.Type']]"
			public unsafe global::Java.Lang.Object? Deserialize (byte[]? p0, global::Java.Lang.Reflect.IType? p1)
			{
				// Finds the deserialize method ID on first call. A null type is sent as Java null,
				// and the returned object is wrapped with TransferLocalRef.
				if (id_deserialize_arrayBLjava_lang_reflect_Type_ == IntPtr.Zero)
					id_deserialize_arrayBLjava_lang_reflect_Type_ = JNIEnv.GetMethodID (class_ref, "deserialize", "([BLjava/lang/reflect/Type;)Ljava/lang/Object;");
				// Copies the managed bytes into a new Java array for the call.
				IntPtr native_p0 = JNIEnv.NewArray (p0);
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				global::Java.Lang.Object? __ret = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod (Handle, id_deserialize_arrayBLjava_lang_reflect_Type_, __args), JniHandleOwnership.TransferLocalRef);
				// Only when bytes were given, this copies the Java array back so that changes the
				// Java side made reach the managed array, then frees the temporary reference.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				return __ret;
			}

		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='net.selvofen.mc.rest']/class[@name='RestHandlerImpl']/interface[@name='RestHandlerImpl.RequestBodyHandler']"
		[global::Android.Runtime.Register ("net/selvofen/mc/rest/RestHandlerImpl$RequestBodyHandler", "", "Net.Selvofen.MC.Rest.RestHandlerImpl/IRequestBodyHandlerInvoker")]
		public interface IRequestBodyHandler : IJavaObject, IJavaPeerable {

			// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.rest']/class[@name='RestHandlerImpl.RequestBodyHandler']/method[@name='getContentType' and count(parameter)=0]"
			string ContentType {
				// Java reaches a managed implementation of getContentType through the
				// GetGetContentTypeHandler connector. The attribute names the invoker class and
				// assembly where that connector lives.
				[global::Android.Runtime.Register ("getContentType", "()Ljava/lang/String;", "GetGetContentTypeHandler:Net.Selvofen.MC.Rest.RestHandlerImpl/IRequestBodyHandlerInvoker, Obrevan.MobileLib.Binding")] get;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.rest']/class[@name='RestHandlerImpl.RequestBodyHandler']/method[@name='serialize' and count(parameter)=1 and parameter[1][@type='T']]"
			[global::Android.Runtime.Register ("serialize", "(Ljava/lang/Object;)[B", "GetSerialize_Ljava_lang_Object_Handler:Net.Selvofen.MC.Rest.RestHandlerImpl/IRequestBodyHandlerInvoker, Obrevan.MobileLib.Binding")]
			[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
			byte[] Serialize (global::Java.Lang.Object p0);

		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='net.selvofen.mc.rest']/class[@name='RestHandlerImpl']/interface[@name='RestHandlerImpl.ResponseBodyHandler']"
		[global::Android.Runtime.Register ("net/selvofen/mc/rest/RestHandlerImpl$ResponseBodyHandler", "", "Net.Selvofen.MC.Rest.RestHandlerImpl/IResponseBodyHandlerInvoker")]
		public interface IResponseBodyHandler : IJavaObject, IJavaPeerable {

			// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.rest']/class[@name='RestHandlerImpl.ResponseBodyHandler']/method[@name='getAccept' and count(parameter)=0]"
			string Accept {
				// The getAccept connector lives on IResponseBodyHandlerInvoker in the
				// Obrevan.MobileLib.Binding assembly, as the attribute records.
				[global::Android.Runtime.Register ("getAccept", "()Ljava/lang/String;", "GetGetAcceptHandler:Net.Selvofen.MC.Rest.RestHandlerImpl/IResponseBodyHandlerInvoker, Obrevan.MobileLib.Binding")] get;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.rest']/class[@name='RestHandlerImpl.ResponseBodyHandler']/method[@name='getAcceptCharset' and count(parameter)=0]"
			string AcceptCharset {
				// Java reaches AcceptCharset through the GetGetAcceptCharsetHandler connector on
				// the response invoker class.
				[global::Android.Runtime.Register ("getAcceptCharset", "()Ljava/lang/String;", "GetGetAcceptCharsetHandler:Net.Selvofen.MC.Rest.RestHandlerImpl/IResponseBodyHandlerInvoker, Obrevan.MobileLib.Binding")] get;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.rest']/class[@name='RestHandlerImpl.ResponseBodyHandler']/method[@name='deserialize' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='java.lang.reflect.Type']]"
			[global::Android.Runtime.Register ("deserialize", "([BLjava/lang/reflect/Type;)Ljava/lang/Object;", "GetDeserialize_arrayBLjava_lang_reflect_Type_Handler:Net.Selvofen.MC.Rest.RestHandlerImpl/IResponseBodyHandlerInvoker, Obrevan.MobileLib.Binding")]
			[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
			global::Java.Lang.Object? Deserialize (byte[]? p0, global::Java.Lang.Reflect.IType? p1);

		}
	}
}
