/*
 * Wraps a Java net/selvofen/mc/model/BoundLockDto object so .NET code can read and write its
 * eleven properties, and lets Java calls reach managed overrides of those properties. Each
 * property getter or setter calls the matching Java method through the shared _members table.
 * Strings are copied across with JNIEnv; objects cross as raw handles and come back through
 * GetObject. In the other direction, each Get...Handler lazily builds and caches a delegate to a
 * static n_ method, which finds the managed peer for the Java "this" and calls the virtual
 * property. A Java object must exist before any property is used; the public constructor creates
 * one unless a handle is already attached.
 */
#pragma warning disable 1591

namespace Net.Selvofen.MC.Model {
	// Metadata.xml XPath class reference: path="/api/package[@name='net.selvofen.mc.model']/class[@name='BoundLockDto']"
	[global::Android.Runtime.Register ("net/selvofen/mc/model/BoundLockDto", DoNotGenerateAcw=true)]
	public class BoundLockDto : global::Java.Lang.Object, global::Java.IO.ISerializable {
		/// <summary>
		/// Cached callback delegates, one per Java getter and setter. Each stays null until its
		/// Get...Handler first runs. The handlers check and assign these fields without a lock, and
		/// nothing in this class ever resets them, so once built a delegate is reused.
		/// </summary>
		static global::System.Delegate? cb_getBindDate;
		static global::System.Delegate? cb_setBindDate_Ljava_util_Date_;
		static global::System.Delegate? cb_getDescription;
		static global::System.Delegate? cb_setDescription_Ljava_lang_String_;
		static global::System.Delegate? cb_getId;
		static global::System.Delegate? cb_setId_Ljava_lang_String_;
		static global::System.Delegate? cb_getLockType;
		static global::System.Delegate? cb_setLockType_Lcom_obrevan_mobile_model_LockType_;
		static global::System.Delegate? cb_getLockTypeId;
		static global::System.Delegate? cb_setLockTypeId_Ljava_lang_String_;
		static global::System.Delegate? cb_getOwnerAccountId;
		static global::System.Delegate? cb_setOwnerAccountId_Ljava_lang_String_;
		static global::System.Delegate? cb_getPhysicalLockId;
		static global::System.Delegate? cb_setPhysicalLockId_Ljava_lang_String_;
		static global::System.Delegate? cb_getRclDate;
		static global::System.Delegate? cb_setRclDate_Ljava_util_Date_;
		static global::System.Delegate? cb_getRclSerialNo;
		static global::System.Delegate? cb_setRclSerialNo_Ljava_lang_Long_;
		static global::System.Delegate? cb_getTitle;
		static global::System.Delegate? cb_setTitle_Ljava_lang_String_;
		static global::System.Delegate? cb_getUnbindDate;
		static global::System.Delegate? cb_setUnbindDate_Ljava_util_Date_;
		/// <summary>
		/// Binds this managed type to the JNI class name, and every constructor and property call
		/// below goes through it. Each call passes an __id made of the method name, a dot, then the
		/// JNI signature, for example getTitle.()Ljava/lang/String;. That text selects the Java
		/// method to invoke.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("net/selvofen/mc/model/BoundLockDto", typeof (BoundLockDto));
		/// <summary>
		/// Raw JNI handle of the Java class, read from the same peer type that ThresholdClass uses.
		/// It is marked new because it hides an inherited member of the same name.
		/// </summary>
		internal static new nint class_ref {
			get => _members.JniPeerType.PeerReference.Handle;
		}

		/// <summary>
		/// Hidden from the debugger and from the editor. It hands the base Java.Lang.Object
		/// machinery the same _members table that the properties use.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType both come from _members: the JNI class handle here, and
		/// the managed type below.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object without creating a new one. javaReference is its handle,
		/// and transfer says whether this wrapper takes over that reference.
		/// </summary>
		protected BoundLockDto (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Creates a new Java BoundLockDto through its no-argument constructor, whose signature is
		/// ()V.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe BoundLockDto () : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";
			// A handle that is already attached means a Java object already backs this peer, so
			// creating another would leave two Java objects for one wrapper.
			if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
				return;
			// Passing the runtime type rather than typeof(BoundLockDto) means a managed subclass
			// that calls this constructor gets a Java object of its own registered class.
			var handle = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// TransferLocalRef hands the creation's local reference to this wrapper, which takes
			// ownership of it so that it is not leaked.
			SetHandle (handle.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			// Completes creation once the handle is set. StartCreateInstance, SetHandle and
			// FinishCreateInstance must stay in this order.
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Named as the connector in the Register attribute on the BindDate getter. It returns the
		/// cached delegate to n_GetBindDate, building it on the first call.
		/// JNINativeWrapper.CreateDelegate wraps the method so that managed exceptions are handled
		/// at the JNI boundary rather than escaping into Java.
		/// </summary>
		static global::System.Delegate GetGetBindDateHandler ()
		{
			if (cb_getBindDate == null)
				cb_getBindDate = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBindDate);
			return cb_getBindDate;
		}

		/// <summary>
		/// Called from Java with the JNI environment and the Java "this". It finds the managed peer
		/// and reads BindDate through the virtual property, so a managed override supplies the
		/// value. The Date goes back to Java as a new local reference.
		/// </summary>
		static nint n_GetBindDate (nint jnienv, nint native__this)
		{
			// DoNotTransfer leaves the caller's reference to "this" untouched. The ! only silences
			// the nullable warning and does not check that a peer was found.
			global::Net.Selvofen.MC.Model.BoundLockDto __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.BoundLockDto> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.BindDate);
		}

		static global::System.Delegate GetSetBindDate_Ljava_util_Date_Handler ()
		{
			if (cb_setBindDate_Ljava_util_Date_ == null)
				cb_setBindDate_Ljava_util_Date_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetBindDate_Ljava_util_Date_);
			return cb_setBindDate_Ljava_util_Date_;
		}

		/// <summary>
		/// Receives the Java Date argument and forwards it to the managed BindDate setter. A Java
		/// null arrives as a zero handle and GetObject yields null. The setter then sends
		/// IntPtr.Zero back into setBindDate, so null survives the round trip.
		/// </summary>
		static void n_SetBindDate_Ljava_util_Date_ (nint jnienv, nint native__this, nint native_bindDate)
		{
			global::Net.Selvofen.MC.Model.BoundLockDto __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.BoundLockDto> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// DoNotTransfer is used because the argument reference belongs to the Java caller and
			// must not be released here.
			global::Java.Util.Date? bindDate = global::Java.Lang.Object.GetObject<global::Java.Util.Date> (native_bindDate, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.BindDate = bindDate!;
		}

		/// <summary>
		/// Virtual, so a managed subclass can override it. Java callers of getBindDate and
		/// setBindDate reach such an override through the handler methods named as the third
		/// argument of each Register attribute.
		/// </summary>
		public virtual unsafe global::Java.Util.Date? BindDate {
			[global::Android.Runtime.Register ("getBindDate", "()Ljava/util/Date;", "GetGetBindDateHandler")]
			get {
				const string __id = "getBindDate.()Ljava/util/Date;";
				// InvokeVirtualObjectMethod dispatches virtually on the Java side, so a Java
				// subclass's getBindDate runs if one exists. The result is a local reference.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef lets GetObject take over and release that local reference. A
				// null Java result gives a null Date.
				return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setBindDate", "(Ljava/util/Date;)V", "GetSetBindDate_Ljava_util_Date_Handler")]
			set {
				const string __id = "setBindDate.(Ljava/util/Date;)V";
				try {
					// Reserves one argument slot on the stack for the single Date parameter, so
					// there is nothing to free afterwards.
					var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					// Only the raw handle is passed to Java, and a null value maps to IntPtr.Zero,
					// which Java receives as null.
					__args [0] = new global::Java.Interop.JniArgumentValue ((value == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Java sees only the raw handle. KeepAlive keeps the managed wrapper reachable
					// until the call has returned, so the wrapper cannot be collected and its
					// reference released mid-call. Placing it in finally keeps this true on every
					// path.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		static global::System.Delegate GetGetDescriptionHandler ()
		{
			if (cb_getDescription == null)
				cb_getDescription = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDescription);
			return cb_getDescription;
		}

		static nint n_GetDescription (nint jnienv, nint native__this)
		{
			global::Net.Selvofen.MC.Model.BoundLockDto __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.BoundLockDto> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Strings cross as new Java String objects. NewString copies the managed text into a
			// fresh local reference, and Java receives that reference as the return value.
			return global::Android.Runtime.JNIEnv.NewString (__this.Description);
		}

		static global::System.Delegate GetSetDescription_Ljava_lang_String_Handler ()
		{
			if (cb_setDescription_Ljava_lang_String_ == null)
				cb_setDescription_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetDescription_Ljava_lang_String_);
			return cb_setDescription_Ljava_lang_String_;
		}

		static void n_SetDescription_Ljava_lang_String_ (nint jnienv, nint native__this, nint native_description)
		{
			global::Net.Selvofen.MC.Model.BoundLockDto __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.BoundLockDto> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// GetString copies the Java text into a managed string, and DoNotTransfer leaves the
			// caller's reference alive. The target is string?, so no ! is needed here, unlike the
			// object setters.
			string? description = global::Android.Runtime.JNIEnv.GetString (native_description, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.Description = description;
		}

		public virtual unsafe string? Description {
			[global::Android.Runtime.Register ("getDescription", "()Ljava/lang/String;", "GetGetDescriptionHandler")]
			get {
				const string __id = "getDescription.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetString with TransferLocalRef copies the text and then deletes the returned
				// local reference, so repeated reads do not accumulate references.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setDescription", "(Ljava/lang/String;)V", "GetSetDescription_Ljava_lang_String_Handler")]
			set {
				const string __id = "setDescription.(Ljava/lang/String;)V";
				// A string setter must first build a Java String. The local reference created here
				// is owned by this method until the finally block.
				nint native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Frees the temporary Java String in finally, so it is released even if
					// setDescription throws. If the Java object stored the value, its field keeps
					// the string reachable on the Java side.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static global::System.Delegate GetGetIdHandler ()
		{
			if (cb_getId == null)
				cb_getId = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetId);
			return cb_getId;
		}

		/// <summary>
		/// Same callback shape as n_GetDescription: find the peer, read Id through the virtual
		/// property, and return a fresh Java String.
		/// </summary>
		static nint n_GetId (nint jnienv, nint native__this)
		{
			global::Net.Selvofen.MC.Model.BoundLockDto __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.BoundLockDto> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.NewString (__this.Id);
		}

		static global::System.Delegate GetSetId_Ljava_lang_String_Handler ()
		{
			if (cb_setId_Ljava_lang_String_ == null)
				cb_setId_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetId_Ljava_lang_String_);
			return cb_setId_Ljava_lang_String_;
		}

		static void n_SetId_Ljava_lang_String_ (nint jnienv, nint native__this, nint native_id)
		{
			global::Net.Selvofen.MC.Model.BoundLockDto __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.BoundLockDto> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			string? id = global::Android.Runtime.JNIEnv.GetString (native_id, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.Id = id;
		}

		/// <summary>
		/// Id, LockTypeId, OwnerAccountId, PhysicalLockId and Title follow the same string pattern
		/// as Description, differing only in __id. That text must match the Java method name and
		/// signature exactly, or the method lookup fails when the property is first used.
		/// </summary>
		public virtual unsafe string? Id {
			[global::Android.Runtime.Register ("getId", "()Ljava/lang/String;", "GetGetIdHandler")]
			get {
				// This id splits into the method getId and the signature ()Ljava/lang/String;,
				// meaning no parameters and a String result.
				const string __id = "getId.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setId", "(Ljava/lang/String;)V", "GetSetId_Ljava_lang_String_Handler")]
			set {
				const string __id = "setId.(Ljava/lang/String;)V";
				nint native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue (native_value);
					// __args[0] carries the local String reference made by NewString, not a
					// managed string.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static global::System.Delegate GetGetLockTypeHandler ()
		{
			if (cb_getLockType == null)
				cb_getLockType = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLockType);
			return cb_getLockType;
		}

		/// <summary>
		/// The LockType result is returned to Java as a new local reference to the same Java object
		/// the wrapper holds, not as a copy.
		/// </summary>
		static nint n_GetLockType (nint jnienv, nint native__this)
		{
			global::Net.Selvofen.MC.Model.BoundLockDto __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.BoundLockDto> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.LockType);
		}

		static global::System.Delegate GetSetLockType_Lcom_obrevan_mobile_model_LockType_Handler ()
		{
			if (cb_setLockType_Lcom_obrevan_mobile_model_LockType_ == null)
				cb_setLockType_Lcom_obrevan_mobile_model_LockType_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetLockType_Lcom_obrevan_mobile_model_LockType_);
			return cb_setLockType_Lcom_obrevan_mobile_model_LockType_;
		}

		static void n_SetLockType_Lcom_obrevan_mobile_model_LockType_ (nint jnienv, nint native__this, nint native_lockType)
		{
			global::Net.Selvofen.MC.Model.BoundLockDto __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.BoundLockDto> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Com.Obrevan.Mobile.Model.LockType? lockType = global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Model.LockType> (native_lockType, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// The ! passes a possible null straight on to the setter, which maps null to a zero
			// handle.
			__this.LockType = lockType!;
		}

		/// <summary>
		/// LockType is a bound object type from Com.Obrevan.Mobile.Model. It is marshalled by
		/// handle like the Date properties rather than copied like the strings.
		/// </summary>
		public virtual unsafe global::Com.Obrevan.Mobile.Model.LockType? LockType {
			[global::Android.Runtime.Register ("getLockType", "()Lcom/obrevan/mobile/model/LockType;", "GetGetLockTypeHandler")]
			get {
				const string __id = "getLockType.()Lcom/obrevan/mobile/model/LockType;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Model.LockType> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setLockType", "(Lcom/obrevan/mobile/model/LockType;)V", "GetSetLockType_Lcom_obrevan_mobile_model_LockType_Handler")]
			set {
				const string __id = "setLockType.(Lcom/obrevan/mobile/model/LockType;)V";
				try {
					var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					// The null check runs before the cast, so a null LockType takes the
					// IntPtr.Zero branch and never reaches the Handle read.
					__args [0] = new global::Java.Interop.JniArgumentValue ((value == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the LockType wrapper reachable until setLockType returns, since Java
					// only received its raw handle.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		static global::System.Delegate GetGetLockTypeIdHandler ()
		{
			if (cb_getLockTypeId == null)
				cb_getLockTypeId = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLockTypeId);
			return cb_getLockTypeId;
		}

		static nint n_GetLockTypeId (nint jnienv, nint native__this)
		{
			global::Net.Selvofen.MC.Model.BoundLockDto __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.BoundLockDto> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.NewString (__this.LockTypeId);
		}

		static global::System.Delegate GetSetLockTypeId_Ljava_lang_String_Handler ()
		{
			if (cb_setLockTypeId_Ljava_lang_String_ == null)
				cb_setLockTypeId_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetLockTypeId_Ljava_lang_String_);
			return cb_setLockTypeId_Ljava_lang_String_;
		}

		static void n_SetLockTypeId_Ljava_lang_String_ (nint jnienv, nint native__this, nint native_lockTypeId)
		{
			global::Net.Selvofen.MC.Model.BoundLockDto __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.BoundLockDto> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			string? lockTypeId = global::Android.Runtime.JNIEnv.GetString (native_lockTypeId, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// LockTypeId arrives as an independent string call. Nothing in this class keeps it
			// consistent with LockType.
			__this.LockTypeId = lockTypeId;
		}

		/// <summary>
		/// LockTypeId and LockType are separate Java getters and setters. Setting one here does not
		/// touch the other.
		/// </summary>
		public virtual unsafe string? LockTypeId {
			[global::Android.Runtime.Register ("getLockTypeId", "()Ljava/lang/String;", "GetGetLockTypeIdHandler")]
			get {
				const string __id = "getLockTypeId.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setLockTypeId", "(Ljava/lang/String;)V", "GetSetLockTypeId_Ljava_lang_String_Handler")]
			set {
				const string __id = "setLockTypeId.(Ljava/lang/String;)V";
				// Tracing a value "k": NewString makes a local reference r, __args[0] holds r,
				// setLockTypeId receives a Java String "k", and then r is deleted.
				nint native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static global::System.Delegate GetGetOwnerAccountIdHandler ()
		{
			if (cb_getOwnerAccountId == null)
				cb_getOwnerAccountId = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetOwnerAccountId);
			return cb_getOwnerAccountId;
		}

		static nint n_GetOwnerAccountId (nint jnienv, nint native__this)
		{
			global::Net.Selvofen.MC.Model.BoundLockDto __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.BoundLockDto> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Reading OwnerAccountId goes through the virtual property, so a managed override
			// rather than the Java getter decides what Java receives.
			return global::Android.Runtime.JNIEnv.NewString (__this.OwnerAccountId);
		}

		static global::System.Delegate GetSetOwnerAccountId_Ljava_lang_String_Handler ()
		{
			if (cb_setOwnerAccountId_Ljava_lang_String_ == null)
				cb_setOwnerAccountId_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetOwnerAccountId_Ljava_lang_String_);
			return cb_setOwnerAccountId_Ljava_lang_String_;
		}

		static void n_SetOwnerAccountId_Ljava_lang_String_ (nint jnienv, nint native__this, nint native_ownerAccountId)
		{
			global::Net.Selvofen.MC.Model.BoundLockDto __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.BoundLockDto> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			string? ownerAccountId = global::Android.Runtime.JNIEnv.GetString (native_ownerAccountId, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.OwnerAccountId = ownerAccountId;
		}

		public virtual unsafe string? OwnerAccountId {
			[global::Android.Runtime.Register ("getOwnerAccountId", "()Ljava/lang/String;", "GetGetOwnerAccountIdHandler")]
			get {
				const string __id = "getOwnerAccountId.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The returned local reference is deleted after the copy, so the managed string is
				// the only thing kept.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setOwnerAccountId", "(Ljava/lang/String;)V", "GetSetOwnerAccountId_Ljava_lang_String_Handler")]
			set {
				const string __id = "setOwnerAccountId.(Ljava/lang/String;)V";
				nint native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue (native_value);
					// The try is entered only after NewString succeeds, so the finally block
					// always has a reference to delete.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static global::System.Delegate GetGetPhysicalLockIdHandler ()
		{
			if (cb_getPhysicalLockId == null)
				cb_getPhysicalLockId = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPhysicalLockId);
			return cb_getPhysicalLockId;
		}

		static nint n_GetPhysicalLockId (nint jnienv, nint native__this)
		{
			global::Net.Selvofen.MC.Model.BoundLockDto __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.BoundLockDto> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Returns a fresh Java String built from PhysicalLockId. Java owns that local
			// reference once the call returns.
			return global::Android.Runtime.JNIEnv.NewString (__this.PhysicalLockId);
		}

		static global::System.Delegate GetSetPhysicalLockId_Ljava_lang_String_Handler ()
		{
			if (cb_setPhysicalLockId_Ljava_lang_String_ == null)
				cb_setPhysicalLockId_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetPhysicalLockId_Ljava_lang_String_);
			return cb_setPhysicalLockId_Ljava_lang_String_;
		}

		static void n_SetPhysicalLockId_Ljava_lang_String_ (nint jnienv, nint native__this, nint native_physicalLockId)
		{
			global::Net.Selvofen.MC.Model.BoundLockDto __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.BoundLockDto> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			string? physicalLockId = global::Android.Runtime.JNIEnv.GetString (native_physicalLockId, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.PhysicalLockId = physicalLockId;
		}

		public virtual unsafe string? PhysicalLockId {
			[global::Android.Runtime.Register ("getPhysicalLockId", "()Ljava/lang/String;", "GetGetPhysicalLockIdHandler")]
			get {
				const string __id = "getPhysicalLockId.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Same copy-then-release read as the other string getters, with getPhysicalLockId
				// as the Java method.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setPhysicalLockId", "(Ljava/lang/String;)V", "GetSetPhysicalLockId_Ljava_lang_String_Handler")]
			set {
				const string __id = "setPhysicalLockId.(Ljava/lang/String;)V";
				nint native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static global::System.Delegate GetGetRclDateHandler ()
		{
			if (cb_getRclDate == null)
				cb_getRclDate = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetRclDate);
			return cb_getRclDate;
		}

		static nint n_GetRclDate (nint jnienv, nint native__this)
		{
			global::Net.Selvofen.MC.Model.BoundLockDto __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.BoundLockDto> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// RclDate goes back to Java as a local reference, exactly as BindDate and UnbindDate
			// do.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.RclDate);
		}

		static global::System.Delegate GetSetRclDate_Ljava_util_Date_Handler ()
		{
			if (cb_setRclDate_Ljava_util_Date_ == null)
				cb_setRclDate_Ljava_util_Date_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetRclDate_Ljava_util_Date_);
			return cb_setRclDate_Ljava_util_Date_;
		}

		static void n_SetRclDate_Ljava_util_Date_ (nint jnienv, nint native__this, nint native_rclDate)
		{
			global::Net.Selvofen.MC.Model.BoundLockDto __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.BoundLockDto> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Java.Util.Date? rclDate = global::Java.Lang.Object.GetObject<global::Java.Util.Date> (native_rclDate, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// The ! only affects nullable analysis: a Java null still reaches the setter as null
			// and goes back into setRclDate as a zero handle.
			__this.RclDate = rclDate!;
		}

		/// <summary>
		/// Shares the Date marshalling of BindDate and UnbindDate: by handle, with null mapped to
		/// IntPtr.Zero.
		/// </summary>
		public virtual unsafe global::Java.Util.Date? RclDate {
			[global::Android.Runtime.Register ("getRclDate", "()Ljava/util/Date;", "GetGetRclDateHandler")]
			get {
				const string __id = "getRclDate.()Ljava/util/Date;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setRclDate", "(Ljava/util/Date;)V", "GetSetRclDate_Ljava_util_Date_Handler")]
			set {
				const string __id = "setRclDate.(Ljava/util/Date;)V";
				try {
					var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue ((value == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the Date wrapper alive across setRclDate for the same reason as the
					// other object setters.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		static global::System.Delegate GetGetRclSerialNoHandler ()
		{
			if (cb_getRclSerialNo == null)
				cb_getRclSerialNo = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetRclSerialNo);
			return cb_getRclSerialNo;
		}

		static nint n_GetRclSerialNo (nint jnienv, nint native__this)
		{
			global::Net.Selvofen.MC.Model.BoundLockDto __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.BoundLockDto> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// The boxed Long is returned to Java by handle like any other object, not as a
			// primitive long.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.RclSerialNo);
		}

		static global::System.Delegate GetSetRclSerialNo_Ljava_lang_Long_Handler ()
		{
			if (cb_setRclSerialNo_Ljava_lang_Long_ == null)
				cb_setRclSerialNo_Ljava_lang_Long_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetRclSerialNo_Ljava_lang_Long_);
			return cb_setRclSerialNo_Ljava_lang_Long_;
		}

		static void n_SetRclSerialNo_Ljava_lang_Long_ (nint jnienv, nint native__this, nint native_rclSerialNo)
		{
			global::Net.Selvofen.MC.Model.BoundLockDto __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.BoundLockDto> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// GetObject wraps the incoming java.lang.Long handle as a Java.Lang.Long, so no
			// conversion to a .NET long happens on this path.
			global::Java.Lang.Long? rclSerialNo = global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (native_rclSerialNo, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.RclSerialNo = rclSerialNo!;
		}

		/// <summary>
		/// Typed as the boxed Java.Lang.Long rather than a .NET long, so an absent serial number
		/// can be represented. Null crosses as a zero handle in both directions, and callers must
		/// unbox the value themselves.
		/// </summary>
		public virtual unsafe global::Java.Lang.Long? RclSerialNo {
			[global::Android.Runtime.Register ("getRclSerialNo", "()Ljava/lang/Long;", "GetGetRclSerialNoHandler")]
			get {
				const string __id = "getRclSerialNo.()Ljava/lang/Long;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setRclSerialNo", "(Ljava/lang/Long;)V", "GetSetRclSerialNo_Ljava_lang_Long_Handler")]
			set {
				const string __id = "setRclSerialNo.(Ljava/lang/Long;)V";
				try {
					var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					// A null Long becomes IntPtr.Zero, which Java receives as null rather than as
					// zero.
					__args [0] = new global::Java.Interop.JniArgumentValue ((value == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

		static global::System.Delegate GetGetTitleHandler ()
		{
			if (cb_getTitle == null)
				cb_getTitle = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTitle);
			return cb_getTitle;
		}

		static nint n_GetTitle (nint jnienv, nint native__this)
		{
			global::Net.Selvofen.MC.Model.BoundLockDto __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.BoundLockDto> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Returns Title to Java as a new String.
			return global::Android.Runtime.JNIEnv.NewString (__this.Title);
		}

		static global::System.Delegate GetSetTitle_Ljava_lang_String_Handler ()
		{
			if (cb_setTitle_Ljava_lang_String_ == null)
				cb_setTitle_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTitle_Ljava_lang_String_);
			return cb_setTitle_Ljava_lang_String_;
		}

		static void n_SetTitle_Ljava_lang_String_ (nint jnienv, nint native__this, nint native_title)
		{
			global::Net.Selvofen.MC.Model.BoundLockDto __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.BoundLockDto> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			string? title = global::Android.Runtime.JNIEnv.GetString (native_title, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Hands the copied text to the virtual Title setter, which sends it back into setTitle
			// unless a managed override replaces that behaviour.
			__this.Title = title;
		}

		/// <summary>
		/// Same string marshalling as Description.
		/// </summary>
		public virtual unsafe string? Title {
			[global::Android.Runtime.Register ("getTitle", "()Ljava/lang/String;", "GetGetTitleHandler")]
			get {
				const string __id = "getTitle.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setTitle", "(Ljava/lang/String;)V", "GetSetTitle_Ljava_lang_String_Handler")]
			set {
				const string __id = "setTitle.(Ljava/lang/String;)V";
				nint native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Deletes the temporary Java String even if setTitle throws.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static global::System.Delegate GetGetUnbindDateHandler ()
		{
			if (cb_getUnbindDate == null)
				cb_getUnbindDate = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetUnbindDate);
			return cb_getUnbindDate;
		}

		static nint n_GetUnbindDate (nint jnienv, nint native__this)
		{
			global::Net.Selvofen.MC.Model.BoundLockDto __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.BoundLockDto> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// UnbindDate goes back to Java as a fresh local reference, or as null.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.UnbindDate);
		}

		static global::System.Delegate GetSetUnbindDate_Ljava_util_Date_Handler ()
		{
			if (cb_setUnbindDate_Ljava_util_Date_ == null)
				cb_setUnbindDate_Ljava_util_Date_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetUnbindDate_Ljava_util_Date_);
			return cb_setUnbindDate_Ljava_util_Date_;
		}

		static void n_SetUnbindDate_Ljava_util_Date_ (nint jnienv, nint native__this, nint native_unbindDate)
		{
			global::Net.Selvofen.MC.Model.BoundLockDto __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.BoundLockDto> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Java.Util.Date? unbindDate = global::Java.Lang.Object.GetObject<global::Java.Util.Date> (native_unbindDate, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// A Java null reaches the UnbindDate setter as null and is forwarded to setUnbindDate
			// as a zero handle.
			__this.UnbindDate = unbindDate!;
		}

		/// <summary>
		/// UnbindDate is independent of BindDate. Nothing in this class compares or orders the two
		/// dates.
		/// </summary>
		public virtual unsafe global::Java.Util.Date? UnbindDate {
			[global::Android.Runtime.Register ("getUnbindDate", "()Ljava/util/Date;", "GetGetUnbindDateHandler")]
			get {
				const string __id = "getUnbindDate.()Ljava/util/Date;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setUnbindDate", "(Ljava/util/Date;)V", "GetSetUnbindDate_Ljava_util_Date_Handler")]
			set {
				const string __id = "setUnbindDate.(Ljava/util/Date;)V";
				try {
					var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					// A null value maps to IntPtr.Zero, so calling setUnbindDate with null clears
					// the value on the Java side if the Java method stores what it receives.
					__args [0] = new global::Java.Interop.JniArgumentValue ((value == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Holds the Date wrapper reachable until setUnbindDate has returned.
					global::System.GC.KeepAlive (value);
				}
			}
		}

	}
}
#pragma warning restore 1591
