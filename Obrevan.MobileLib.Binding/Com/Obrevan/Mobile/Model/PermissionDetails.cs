/*
 * Lets managed code read and write a Java model class and its three nested types through JNI. Each
 * instance property accessor builds a "name.signature" id and passes it to a static JniPeerMembers
 * table. That table finds the Java method and calls it on the handle the wrapper holds, and the
 * returned local reference is wrapped in a managed object that takes ownership of it. In the other
 * direction, each cb_ field caches a delegate for an n_ method, which Java reaches when a managed
 * subclass overrides a property; that method finds the managed peer and reads or assigns the
 * managed property. The outer class holds a list of enum values and two optional detail objects,
 * one nested class holds two nullable Boolean flags, the other holds two nullable Boolean flags
 * and two nullable Integer values, and the nested enum reads its six constants from Java static
 * fields.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Obrevan.Mobile.Model {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.obrevan.mobile.model']/class[@name='PermissionDetails']"
	[global::Android.Runtime.Register ("com/obrevan/mobile/model/PermissionDetails", DoNotGenerateAcw=true)]
	public partial class PermissionDetails : global::Java.Lang.Object {
		/// <summary>
		/// Returns the JNI class handle resolved through _members, so it always names this Java
		/// class rather than java.lang.Object.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// The runtime calls this when an existing Java object needs a managed wrapper, such as one
		/// passed into a JNI callback. It creates no Java object, and transfer says whether the
		/// wrapper takes over the given reference.
		/// </summary>
		protected PermissionDetails (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.obrevan.mobile.model']/class[@name='PermissionDetails']/constructor[@name='PermissionDetails' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe PermissionDetails () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already attached when Java created the object first and the runtime is
			// building its managed peer; returning here stops a second Java instance from being
			// made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference o;
				// Passing the runtime type rather than typeof(PermissionDetails) gives a managed
				// subclass an instance of its own Java counterpart. The "()V" signature selects
				// the Java constructor with no arguments.
				o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				// TransferLocalRef hands the local reference to the wrapper, which keeps its own
				// reference so the handle stays valid after this JNI frame ends.
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				// This call pairs with StartCreateInstance and uses the same signature and null
				// argument list; the two must stay matched if a constructor with parameters is
				// added.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for n_GetAllowedActionTypes. It stays null until the handler is first
		/// requested, and the static field then keeps the delegate alive while Java holds a pointer
		/// to it.
		/// </summary>
		static Delegate cb_getAllowedActionTypes;
#pragma warning disable 0169
		/// <summary>
		/// Named by the third argument of the getter's Register attribute. The runtime asks for it
		/// when registering native methods for a managed subclass that overrides
		/// AllowedActionTypes. The null check has no lock, so two threads racing on first use may
		/// each build a delegate; both wrap the same method, and the last write is kept.
		/// </summary>
		static Delegate GetGetAllowedActionTypesHandler ()
		{
			if (cb_getAllowedActionTypes == null)
				cb_getAllowedActionTypes = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAllowedActionTypes);
			return cb_getAllowedActionTypes;
		}

		/// <summary>
		/// Java calls this when the getter runs on a Java object backed by a managed subclass.
		/// DoNotTransfer leaves native__this owned by the JNI caller. The managed list is then
		/// turned into a new local reference, which JNI frees when the native call returns.
		/// </summary>
		static IntPtr n_GetAllowedActionTypes (IntPtr jnienv, IntPtr native__this)
		{
			return global::Android.Runtime.JavaList<global::Com.Obrevan.Mobile.Model.PermissionDetails.TriggerLockActionTypes>.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Model.PermissionDetails> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).AllowedActionTypes);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the JNI entry point of setAllowedActionTypes, used when an
		/// overriding managed setter must be reached from Java.
		/// </summary>
		static Delegate cb_setAllowedActionTypes_Ljava_util_List_;
#pragma warning disable 0169
		/// <summary>
		/// Referenced from the setter's Register attribute; it uses the same lazy, unlocked caching
		/// as the getter handler above.
		/// </summary>
		static Delegate GetSetAllowedActionTypes_Ljava_util_List_Handler ()
		{
			if (cb_setAllowedActionTypes_Ljava_util_List_ == null)
				cb_setAllowedActionTypes_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetAllowedActionTypes_Ljava_util_List_);
			return cb_setAllowedActionTypes_Ljava_util_List_;
		}

		/// <summary>
		/// Turns the incoming Java list into a managed IList without taking the caller's reference.
		/// It then assigns the list through the virtual property, so a subclass override receives
		/// it.
		/// </summary>
		static void n_SetAllowedActionTypes_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_allowedActionTypes)
		{
			global::Com.Obrevan.Mobile.Model.PermissionDetails __this = global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Model.PermissionDetails> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<global::Com.Obrevan.Mobile.Model.PermissionDetails.TriggerLockActionTypes> value = global::Android.Runtime.JavaList<global::Com.Obrevan.Mobile.Model.PermissionDetails.TriggerLockActionTypes>.FromJniHandle (native_allowedActionTypes, JniHandleOwnership.DoNotTransfer);
			__this.AllowedActionTypes = value;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.obrevan.mobile.model']/class[@name='PermissionDetails']/method[@name='getAllowedActionTypes' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Obrevan.Mobile.Model.PermissionDetails.TriggerLockActionTypes> AllowedActionTypes {
			// The getter wraps the list that getAllowedActionTypes returns in a JavaList, which
			// takes over the returned local reference. InvokeVirtualObjectMethod calls virtually
			// when the managed type of this is exactly PermissionDetails and non-virtually
			// otherwise. Because of this, an override that calls base reaches the Java method
			// instead of looping back through n_GetAllowedActionTypes.
			[Register ("getAllowedActionTypes", "()Ljava/util/List;", "GetGetAllowedActionTypesHandler")]
			get {
				// The id is the Java method name, a dot and its JNI signature. _members looks up
				// the method ID by this string and caches it, so a mismatch shows up only when the
				// property is first used.
				const string __id = "getAllowedActionTypes.()Ljava/util/List;";
			
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaList<global::Com.Obrevan.Mobile.Model.PermissionDetails.TriggerLockActionTypes>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.obrevan.mobile.model']/class[@name='PermissionDetails']/method[@name='setAllowedActionTypes' and count(parameter)=1 and parameter[1][@type='java.util.List']]"
			[Register ("setAllowedActionTypes", "(Ljava/util/List;)V", "GetSetAllowedActionTypes_Ljava_util_List_Handler")]
			set {
				const string __id = "setAllowedActionTypes.(Ljava/util/List;)V";
				// Produces a local reference to a Java list for value. Unless value is already a
				// JavaList, its items are copied into a new Java list, so later changes to the
				// managed list are not seen by Java.
				IntPtr native_value = global::Android.Runtime.JavaList<global::Com.Obrevan.Mobile.Model.PermissionDetails.TriggerLockActionTypes>.ToLocalJniHandle (value);
				try {
					// The one-element argument buffer lives on the stack for this call only; JNI
					// reads the raw reference in it as the single parameter.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// The local reference made above belongs to this method. It is released even
					// when the Java setter throws, so repeated calls do not fill the thread's
					// local reference table.
					JNIEnv.DeleteLocalRef (native_value);
					// Keeps value reachable until the Java call returns, so its Java data cannot
					// be finalized while Java is still reading it.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for n_GetPermanentUnlockDetails, built on first request and reused after
		/// that.
		/// </summary>
		static Delegate cb_getPermanentUnlockDetails;
#pragma warning disable 0169
		/// <summary>
		/// Named in the PermanentUnlockDetails getter's Register attribute and cached in the same
		/// way as GetGetAllowedActionTypesHandler.
		/// </summary>
		static Delegate GetGetPermanentUnlockDetailsHandler ()
		{
			if (cb_getPermanentUnlockDetails == null)
				cb_getPermanentUnlockDetails = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPermanentUnlockDetails);
			return cb_getPermanentUnlockDetails;
		}

		/// <summary>
		/// Reads the managed property, which may be overridden, and returns a new local reference
		/// to its Java object. A null property gives a zero handle, which Java sees as null.
		/// </summary>
		static IntPtr n_GetPermanentUnlockDetails (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Model.PermissionDetails> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).PermanentUnlockDetails);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the JNI entry point of setPermanentUnlockDetails, kept in this
		/// static field for reuse.
		/// </summary>
		static Delegate cb_setPermanentUnlockDetails_Lcom_obrevan_mobile_model_PermissionDetails_PermanentUnlockPermissionDetails_;
#pragma warning disable 0169
		/// <summary>
		/// Referenced by the setter's Register attribute; it is requested when a managed subclass
		/// that overrides PermanentUnlockDetails has its native methods registered.
		/// </summary>
		static Delegate GetSetPermanentUnlockDetails_Lcom_obrevan_mobile_model_PermissionDetails_PermanentUnlockPermissionDetails_Handler ()
		{
			if (cb_setPermanentUnlockDetails_Lcom_obrevan_mobile_model_PermissionDetails_PermanentUnlockPermissionDetails_ == null)
				cb_setPermanentUnlockDetails_Lcom_obrevan_mobile_model_PermissionDetails_PermanentUnlockPermissionDetails_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetPermanentUnlockDetails_Lcom_obrevan_mobile_model_PermissionDetails_PermanentUnlockPermissionDetails_);
			return cb_setPermanentUnlockDetails_Lcom_obrevan_mobile_model_PermissionDetails_PermanentUnlockPermissionDetails_;
		}

		/// <summary>
		/// Wraps the incoming reference with DoNotTransfer because the JNI caller still owns it. A
		/// zero handle gives a null value, which is assigned as is.
		/// </summary>
		static void n_SetPermanentUnlockDetails_Lcom_obrevan_mobile_model_PermissionDetails_PermanentUnlockPermissionDetails_ (IntPtr jnienv, IntPtr native__this, IntPtr native_permanentUnlockDetails)
		{
			global::Com.Obrevan.Mobile.Model.PermissionDetails __this = global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Model.PermissionDetails> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Obrevan.Mobile.Model.PermissionDetails.PermanentUnlockPermissionDetails? value = global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Model.PermissionDetails.PermanentUnlockPermissionDetails> (native_permanentUnlockDetails, JniHandleOwnership.DoNotTransfer);
			__this.PermanentUnlockDetails = value;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.obrevan.mobile.model']/class[@name='PermissionDetails']/method[@name='getPermanentUnlockDetails' and count(parameter)=0]"
		public virtual unsafe global::Com.Obrevan.Mobile.Model.PermissionDetails.PermanentUnlockPermissionDetails? PermanentUnlockDetails {
			// Returns a managed wrapper for the nested Java object, or null when
			// getPermanentUnlockDetails returns null, because GetObject maps a zero handle to
			// null. It dispatches virtually or non-virtually by the same rule as
			// AllowedActionTypes.
			[Register ("getPermanentUnlockDetails", "()Lcom/obrevan/mobile/model/PermissionDetails$PermanentUnlockPermissionDetails;", "GetGetPermanentUnlockDetailsHandler")]
			get {
				const string __id = "getPermanentUnlockDetails.()Lcom/obrevan/mobile/model/PermissionDetails$PermanentUnlockPermissionDetails;";
			
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Model.PermissionDetails.PermanentUnlockPermissionDetails> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.obrevan.mobile.model']/class[@name='PermissionDetails']/method[@name='setPermanentUnlockDetails' and count(parameter)=1 and parameter[1][@type='com.obrevan.mobile.model.PermissionDetails.PermanentUnlockPermissionDetails']]"
			[Register ("setPermanentUnlockDetails", "(Lcom/obrevan/mobile/model/PermissionDetails$PermanentUnlockPermissionDetails;)V", "GetSetPermanentUnlockDetails_Lcom_obrevan_mobile_model_PermissionDetails_PermanentUnlockPermissionDetails_Handler")]
			set {
				// No new reference is made for the argument: the existing handle of value is
				// passed directly, so the finally block has nothing to delete.
				const string __id = "setPermanentUnlockDetails.(Lcom/obrevan/mobile/model/PermissionDetails$PermanentUnlockPermissionDetails;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value becomes IntPtr.Zero so that Java receives null. Otherwise the
					// cast exposes the Handle of the wrapper's Java object. Casting to object
					// first keeps the null test a plain reference comparison.
					__args [0] = new JniArgumentValue ((object) value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Only the raw handle sits in the argument buffer, so value has to be kept
					// alive here until Java is done with it.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for n_GetTemporaryUnlockDetails, shared by every managed subclass that
		/// overrides TemporaryUnlockDetails.
		/// </summary>
		static Delegate cb_getTemporaryUnlockDetails;
#pragma warning disable 0169
		/// <summary>
		/// Returned to the runtime through the Register attribute on the TemporaryUnlockDetails
		/// getter; it builds the delegate once.
		/// </summary>
		static Delegate GetGetTemporaryUnlockDetailsHandler ()
		{
			if (cb_getTemporaryUnlockDetails == null)
				cb_getTemporaryUnlockDetails = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTemporaryUnlockDetails);
			return cb_getTemporaryUnlockDetails;
		}

		/// <summary>
		/// Reads the managed property on the peer found for native__this and gives Java a new local
		/// reference, or a zero handle when the property is null.
		/// </summary>
		static IntPtr n_GetTemporaryUnlockDetails (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Model.PermissionDetails> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).TemporaryUnlockDetails);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the setTemporaryUnlockDetails entry point.
		/// </summary>
		static Delegate cb_setTemporaryUnlockDetails_Lcom_obrevan_mobile_model_PermissionDetails_TemporaryUnlockPermissionDetails_;
#pragma warning disable 0169
		/// <summary>
		/// Builds that delegate on first request; later calls return the stored instance.
		/// </summary>
		static Delegate GetSetTemporaryUnlockDetails_Lcom_obrevan_mobile_model_PermissionDetails_TemporaryUnlockPermissionDetails_Handler ()
		{
			if (cb_setTemporaryUnlockDetails_Lcom_obrevan_mobile_model_PermissionDetails_TemporaryUnlockPermissionDetails_ == null)
				cb_setTemporaryUnlockDetails_Lcom_obrevan_mobile_model_PermissionDetails_TemporaryUnlockPermissionDetails_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTemporaryUnlockDetails_Lcom_obrevan_mobile_model_PermissionDetails_TemporaryUnlockPermissionDetails_);
			return cb_setTemporaryUnlockDetails_Lcom_obrevan_mobile_model_PermissionDetails_TemporaryUnlockPermissionDetails_;
		}

		/// <summary>
		/// Turns the Java argument into a managed TemporaryUnlockPermissionDetails, or null for a
		/// zero handle, and assigns it through the virtual setter.
		/// </summary>
		static void n_SetTemporaryUnlockDetails_Lcom_obrevan_mobile_model_PermissionDetails_TemporaryUnlockPermissionDetails_ (IntPtr jnienv, IntPtr native__this, IntPtr native_temporaryUnlockDetails)
		{
			global::Com.Obrevan.Mobile.Model.PermissionDetails __this = global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Model.PermissionDetails> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Obrevan.Mobile.Model.PermissionDetails.TemporaryUnlockPermissionDetails? value = global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Model.PermissionDetails.TemporaryUnlockPermissionDetails> (native_temporaryUnlockDetails, JniHandleOwnership.DoNotTransfer);
			__this.TemporaryUnlockDetails = value;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.obrevan.mobile.model']/class[@name='PermissionDetails']/method[@name='getTemporaryUnlockDetails' and count(parameter)=0]"
		public virtual unsafe global::Com.Obrevan.Mobile.Model.PermissionDetails.TemporaryUnlockPermissionDetails? TemporaryUnlockDetails {
			// Wraps the Java object that getTemporaryUnlockDetails returns. The result is null
			// when Java returns null, so callers must check it before reading its flags or
			// durations.
			[Register ("getTemporaryUnlockDetails", "()Lcom/obrevan/mobile/model/PermissionDetails$TemporaryUnlockPermissionDetails;", "GetGetTemporaryUnlockDetailsHandler")]
			get {
				const string __id = "getTemporaryUnlockDetails.()Lcom/obrevan/mobile/model/PermissionDetails$TemporaryUnlockPermissionDetails;";
			
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Model.PermissionDetails.TemporaryUnlockPermissionDetails> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.obrevan.mobile.model']/class[@name='PermissionDetails']/method[@name='setTemporaryUnlockDetails' and count(parameter)=1 and parameter[1][@type='com.obrevan.mobile.model.PermissionDetails.TemporaryUnlockPermissionDetails']]"
			[Register ("setTemporaryUnlockDetails", "(Lcom/obrevan/mobile/model/PermissionDetails$TemporaryUnlockPermissionDetails;)V", "GetSetTemporaryUnlockDetails_Lcom_obrevan_mobile_model_PermissionDetails_TemporaryUnlockPermissionDetails_Handler")]
			set {
				// Works like the PermanentUnlockDetails setter: the value's own handle is passed
				// and no reference is created or deleted.
				const string __id = "setTemporaryUnlockDetails.(Lcom/obrevan/mobile/model/PermissionDetails$TemporaryUnlockPermissionDetails;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Null maps to IntPtr.Zero, so Java receives null rather than an empty object.
					__args [0] = new JniArgumentValue ((object) value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Holds the wrapper until the Java call has finished with its handle.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Holds the JNI class name and the managed type, and resolves and caches method IDs by
		/// their id strings on first use. C# runs this initializer before any static member is
		/// used, so class_ref above can rely on it even though it is declared further down. The
		/// name must match the Java class exactly, or the first lookup fails.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/obrevan/mobile/model/PermissionDetails", typeof (PermissionDetails));
		/// <summary>
		/// Gives the inherited Java.Lang.Object code this class's members table instead of the
		/// table for java.lang.Object.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		/// <summary>
		/// Inherited Java.Lang.Object members use this class handle to make non-virtual calls when
		/// the instance's managed type differs from ThresholdType.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Paired with ThresholdClass. Returning this class's managed peer type keeps the virtual
		/// or non-virtual choice correct for subclasses of PermissionDetails.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		[global::Android.Runtime.Register ("com/obrevan/mobile/model/PermissionDetails$PermanentUnlockPermissionDetails", DoNotGenerateAcw=true)]
		public partial class PermanentUnlockPermissionDetails : global::Java.Lang.Object {
			/// <summary>
			/// Wrapper for a nested Java class, named with "$" in its JNI name, that holds two
			/// nullable Boolean settings. This class_ref returns the nested class's own handle from
			/// its own _members, not the outer class's handle.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Used by the runtime to wrap a Java instance, such as one that
			/// getPermanentUnlockDetails returns or that arrives in a JNI callback.
			/// </summary>
			protected PermanentUnlockPermissionDetails (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			[Register (".ctor", "()V", "")]
			public unsafe PermanentUnlockPermissionDetails () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Same guard as the outer constructor: an attached handle means the Java object
				// already exists.
				if (Handle != IntPtr.Zero)
					return;

				try {
					JniObjectReference o;
					// Creates the Java object for the runtime type, so a managed subclass gets its
					// own Java counterpart.
					o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
					// Takes ownership of the new local reference before FinishCreateInstance,
					// which uses the same "()V" signature.
					SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
				} finally {
				}
			}

			/// <summary>
			/// Cached delegate for n_GetAllowIndefiniteUnlock, filled on first request.
			/// </summary>
			static Delegate cb_getAllowIndefiniteUnlock;
#pragma warning disable 0169
			/// <summary>
			/// Named in the Register attribute of the AllowIndefiniteUnlock getter.
			/// </summary>
			static Delegate GetGetAllowIndefiniteUnlockHandler ()
			{
				if (cb_getAllowIndefiniteUnlock == null)
					cb_getAllowIndefiniteUnlock = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAllowIndefiniteUnlock);
				return cb_getAllowIndefiniteUnlock;
			}

			/// <summary>
			/// Returns a new local reference to the managed property's Boolean, or a zero handle
			/// for null, so Java keeps the three states true, false and null.
			/// </summary>
			static IntPtr n_GetAllowIndefiniteUnlock (IntPtr jnienv, IntPtr native__this)
			{
				return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Model.PermissionDetails.PermanentUnlockPermissionDetails> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).AllowIndefiniteUnlock);
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached delegate for the setAllowIndefiniteUnlock entry point.
			/// </summary>
			static Delegate cb_setAllowIndefiniteUnlock_Ljava_lang_Boolean_;
#pragma warning disable 0169
			/// <summary>
			/// Built on first request and returned unchanged after that.
			/// </summary>
			static Delegate GetSetAllowIndefiniteUnlock_Ljava_lang_Boolean_Handler ()
			{
				if (cb_setAllowIndefiniteUnlock_Ljava_lang_Boolean_ == null)
					cb_setAllowIndefiniteUnlock_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetAllowIndefiniteUnlock_Ljava_lang_Boolean_);
				return cb_setAllowIndefiniteUnlock_Ljava_lang_Boolean_;
			}

			/// <summary>
			/// Wraps the incoming Boolean without taking the caller's reference. Null stays null,
			/// so an unset value on the Java side stays unset.
			/// </summary>
			static void n_SetAllowIndefiniteUnlock_Ljava_lang_Boolean_ (IntPtr jnienv, IntPtr native__this, IntPtr native_allowIndefiniteUnlock)
			{
				global::Com.Obrevan.Mobile.Model.PermissionDetails.PermanentUnlockPermissionDetails __this = global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Model.PermissionDetails.PermanentUnlockPermissionDetails> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Java.Lang.Boolean? value = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (native_allowIndefiniteUnlock, JniHandleOwnership.DoNotTransfer);
				__this.AllowIndefiniteUnlock = value;
			}
#pragma warning restore 0169

			/// <summary>
			/// Uses a Java Boolean rather than bool, so null can mean no value. Read it with
			/// BooleanValue() only after a null check. For example, when Java returns a true
			/// Boolean, BooleanValue() gives true; when Java returns null, the getter returns null
			/// and calling BooleanValue() would throw.
			/// </summary>
			public virtual unsafe global::Java.Lang.Boolean? AllowIndefiniteUnlock {
				[Register ("getAllowIndefiniteUnlock", "()Ljava/lang/Boolean;", "GetGetAllowIndefiniteUnlockHandler")]
				get {
					// The id for the Java getter that takes no arguments and returns
					// java.lang.Boolean; it must match the Java method for the lookup in _members
					// to succeed.
					const string __id = "getAllowIndefiniteUnlock.()Ljava/lang/Boolean;";
				
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef lets the returned wrapper own the reference from the call,
					// so no separate release is needed.
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				// The third argument names the handler that lets Java reach an overriding managed
				// setter.
				[Register ("setAllowIndefiniteUnlock", "(Ljava/lang/Boolean;)V", "GetSetAllowIndefiniteUnlock_Ljava_lang_Boolean_Handler")]
				set {
					const string __id = "setAllowIndefiniteUnlock.(Ljava/lang/Boolean;)V";
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						// Passing null sends Java null, not false; to store false, pass a Boolean
						// that wraps false.
						__args [0] = new JniArgumentValue ((object) value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
						// Keeps the Boolean wrapper alive until Java has taken the value.
						global::System.GC.KeepAlive (value);
					}
				}
			}

			/// <summary>
			/// Cached delegate for the JNI entry point of the AllowPermanentUnlockCustomDuration
			/// getter.
			/// </summary>
			static Delegate cb_getAllowPermanentUnlockCustomDuration;
#pragma warning disable 0169
			/// <summary>
			/// Built once and then reused.
			/// </summary>
			static Delegate GetGetAllowPermanentUnlockCustomDurationHandler ()
			{
				if (cb_getAllowPermanentUnlockCustomDuration == null)
					cb_getAllowPermanentUnlockCustomDuration = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAllowPermanentUnlockCustomDuration);
				return cb_getAllowPermanentUnlockCustomDuration;
			}

			/// <summary>
			/// Returns the property's Boolean, which may come from an override, to Java as a new
			/// local reference, or zero for null.
			/// </summary>
			static IntPtr n_GetAllowPermanentUnlockCustomDuration (IntPtr jnienv, IntPtr native__this)
			{
				return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Model.PermissionDetails.PermanentUnlockPermissionDetails> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).AllowPermanentUnlockCustomDuration);
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached delegate for the matching setter's entry point.
			/// </summary>
			static Delegate cb_setAllowPermanentUnlockCustomDuration_Ljava_lang_Boolean_;
#pragma warning disable 0169
			/// <summary>
			/// Same lazy cache as the other handlers; the field is written only here.
			/// </summary>
			static Delegate GetSetAllowPermanentUnlockCustomDuration_Ljava_lang_Boolean_Handler ()
			{
				if (cb_setAllowPermanentUnlockCustomDuration_Ljava_lang_Boolean_ == null)
					cb_setAllowPermanentUnlockCustomDuration_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetAllowPermanentUnlockCustomDuration_Ljava_lang_Boolean_);
				return cb_setAllowPermanentUnlockCustomDuration_Ljava_lang_Boolean_;
			}

			/// <summary>
			/// Wraps the argument from Java and assigns it through the virtual property, so a
			/// subclass override runs.
			/// </summary>
			static void n_SetAllowPermanentUnlockCustomDuration_Ljava_lang_Boolean_ (IntPtr jnienv, IntPtr native__this, IntPtr native_allowPermanentUnlockCustomDuration)
			{
				global::Com.Obrevan.Mobile.Model.PermissionDetails.PermanentUnlockPermissionDetails __this = global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Model.PermissionDetails.PermanentUnlockPermissionDetails> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Java.Lang.Boolean? value = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (native_allowPermanentUnlockCustomDuration, JniHandleOwnership.DoNotTransfer);
				__this.AllowPermanentUnlockCustomDuration = value;
			}
#pragma warning restore 0169

			/// <summary>
			/// A nullable Java Boolean with the same three states as AllowIndefiniteUnlock. The two
			/// flags are stored independently, and nothing here checks one against the other.
			/// </summary>
			public virtual unsafe global::Java.Lang.Boolean? AllowPermanentUnlockCustomDuration {
				[Register ("getAllowPermanentUnlockCustomDuration", "()Ljava/lang/Boolean;", "GetGetAllowPermanentUnlockCustomDurationHandler")]
				get {
					const string __id = "getAllowPermanentUnlockCustomDuration.()Ljava/lang/Boolean;";
				
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// The wrapper takes over the returned reference; a null result from Java gives
					// null here.
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				[Register ("setAllowPermanentUnlockCustomDuration", "(Ljava/lang/Boolean;)V", "GetSetAllowPermanentUnlockCustomDuration_Ljava_lang_Boolean_Handler")]
				set {
					const string __id = "setAllowPermanentUnlockCustomDuration.(Ljava/lang/Boolean;)V";
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						// Passes either IntPtr.Zero or the Boolean's existing handle, without
						// making a new reference.
						__args [0] = new JniArgumentValue ((object) value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
						global::System.GC.KeepAlive (value);
					}
				}
			}

			/// <summary>
			/// Members table for this nested class, separate from the outer class's table, so ids
			/// here are resolved only against this Java class. Its JNI name joins the outer and
			/// nested names with "$", as Java does for nested classes.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/obrevan/mobile/model/PermissionDetails$PermanentUnlockPermissionDetails", typeof (PermanentUnlockPermissionDetails));
			/// <summary>
			/// Points the inherited Java.Lang.Object code at this nested class's members table.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}
			/// <summary>
			/// The JNI class used when inherited members must make a non-virtual call for a
			/// subclass instance.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// The managed type compared with the instance's type to choose between virtual and
			/// non-virtual dispatch.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

		}

		[global::Android.Runtime.Register ("com/obrevan/mobile/model/PermissionDetails$TemporaryUnlockPermissionDetails", DoNotGenerateAcw=true)]
		public partial class TemporaryUnlockPermissionDetails : global::Java.Lang.Object {
			/// <summary>
			/// Wrapper for the second nested Java class, which holds two nullable Boolean flags and
			/// two nullable Integer values. It returns its own class handle through its own
			/// _members.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Wraps an existing Java instance, such as the one getTemporaryUnlockDetails returns.
			/// </summary>
			protected TemporaryUnlockPermissionDetails (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			[Register (".ctor", "()V", "")]
			public unsafe TemporaryUnlockPermissionDetails () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Skips creating a Java object when the runtime has already attached one.
				if (Handle != IntPtr.Zero)
					return;

				try {
					JniObjectReference o;
					// Starts creation for the runtime type. SetHandle then takes over the local
					// reference, and FinishCreateInstance completes the pair with the same
					// signature.
					o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
					SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
				} finally {
				}
			}

			/// <summary>
			/// Cached delegate for the JNI entry point of the AllowTemporaryUnlockCustomDuration
			/// getter.
			/// </summary>
			static Delegate cb_getAllowTemporaryUnlockCustomDuration;
#pragma warning disable 0169
			/// <summary>
			/// Built lazily and kept in the static field for later registrations.
			/// </summary>
			static Delegate GetGetAllowTemporaryUnlockCustomDurationHandler ()
			{
				if (cb_getAllowTemporaryUnlockCustomDuration == null)
					cb_getAllowTemporaryUnlockCustomDuration = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAllowTemporaryUnlockCustomDuration);
				return cb_getAllowTemporaryUnlockCustomDuration;
			}

			/// <summary>
			/// Gives Java a new local reference to the property value, or zero when the value is
			/// null.
			/// </summary>
			static IntPtr n_GetAllowTemporaryUnlockCustomDuration (IntPtr jnienv, IntPtr native__this)
			{
				return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Model.PermissionDetails.TemporaryUnlockPermissionDetails> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).AllowTemporaryUnlockCustomDuration);
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached delegate for the matching setter's entry point.
			/// </summary>
			static Delegate cb_setAllowTemporaryUnlockCustomDuration_Ljava_lang_Boolean_;
#pragma warning disable 0169
			/// <summary>
			/// Same lazy, unlocked cache as the handler above.
			/// </summary>
			static Delegate GetSetAllowTemporaryUnlockCustomDuration_Ljava_lang_Boolean_Handler ()
			{
				if (cb_setAllowTemporaryUnlockCustomDuration_Ljava_lang_Boolean_ == null)
					cb_setAllowTemporaryUnlockCustomDuration_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetAllowTemporaryUnlockCustomDuration_Ljava_lang_Boolean_);
				return cb_setAllowTemporaryUnlockCustomDuration_Ljava_lang_Boolean_;
			}

			/// <summary>
			/// Converts the Java argument, with null kept as null, and assigns it through the
			/// overridable property.
			/// </summary>
			static void n_SetAllowTemporaryUnlockCustomDuration_Ljava_lang_Boolean_ (IntPtr jnienv, IntPtr native__this, IntPtr native_allowTemporaryUnlockCustomDuration)
			{
				global::Com.Obrevan.Mobile.Model.PermissionDetails.TemporaryUnlockPermissionDetails __this = global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Model.PermissionDetails.TemporaryUnlockPermissionDetails> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Java.Lang.Boolean? value = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (native_allowTemporaryUnlockCustomDuration, JniHandleOwnership.DoNotTransfer);
				__this.AllowTemporaryUnlockCustomDuration = value;
			}
#pragma warning restore 0169

			/// <summary>
			/// A nullable Java Boolean. Null, true and false are three distinct states, and the
			/// managed side receives them unchanged.
			/// </summary>
			public virtual unsafe global::Java.Lang.Boolean? AllowTemporaryUnlockCustomDuration {
				[Register ("getAllowTemporaryUnlockCustomDuration", "()Ljava/lang/Boolean;", "GetGetAllowTemporaryUnlockCustomDurationHandler")]
				get {
					const string __id = "getAllowTemporaryUnlockCustomDuration.()Ljava/lang/Boolean;";
				
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// The returned wrapper owns the reference from the call.
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				[Register ("setAllowTemporaryUnlockCustomDuration", "(Ljava/lang/Boolean;)V", "GetSetAllowTemporaryUnlockCustomDuration_Ljava_lang_Boolean_Handler")]
				set {
					const string __id = "setAllowTemporaryUnlockCustomDuration.(Ljava/lang/Boolean;)V";
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						// Null is sent as a Java null; otherwise the Boolean's own handle is
						// passed.
						__args [0] = new JniArgumentValue ((object) value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
						global::System.GC.KeepAlive (value);
					}
				}
			}

			/// <summary>
			/// Cached delegate for the AllowUnrestrictedTemporaryUnlockDuration getter's entry
			/// point.
			/// </summary>
			static Delegate cb_getAllowUnrestrictedTemporaryUnlockDuration;
#pragma warning disable 0169
			/// <summary>
			/// Returned through the getter's Register attribute; built on first use.
			/// </summary>
			static Delegate GetGetAllowUnrestrictedTemporaryUnlockDurationHandler ()
			{
				if (cb_getAllowUnrestrictedTemporaryUnlockDuration == null)
					cb_getAllowUnrestrictedTemporaryUnlockDuration = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAllowUnrestrictedTemporaryUnlockDuration);
				return cb_getAllowUnrestrictedTemporaryUnlockDuration;
			}

			/// <summary>
			/// Returns the property's Boolean to Java as a new local reference, or zero for null.
			/// </summary>
			static IntPtr n_GetAllowUnrestrictedTemporaryUnlockDuration (IntPtr jnienv, IntPtr native__this)
			{
				return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Model.PermissionDetails.TemporaryUnlockPermissionDetails> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).AllowUnrestrictedTemporaryUnlockDuration);
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached delegate for the setter's entry point.
			/// </summary>
			static Delegate cb_setAllowUnrestrictedTemporaryUnlockDuration_Ljava_lang_Boolean_;
#pragma warning disable 0169
			/// <summary>
			/// Built once, then reused.
			/// </summary>
			static Delegate GetSetAllowUnrestrictedTemporaryUnlockDuration_Ljava_lang_Boolean_Handler ()
			{
				if (cb_setAllowUnrestrictedTemporaryUnlockDuration_Ljava_lang_Boolean_ == null)
					cb_setAllowUnrestrictedTemporaryUnlockDuration_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetAllowUnrestrictedTemporaryUnlockDuration_Ljava_lang_Boolean_);
				return cb_setAllowUnrestrictedTemporaryUnlockDuration_Ljava_lang_Boolean_;
			}

			/// <summary>
			/// Wraps the argument without taking ownership and assigns it through the virtual
			/// property.
			/// </summary>
			static void n_SetAllowUnrestrictedTemporaryUnlockDuration_Ljava_lang_Boolean_ (IntPtr jnienv, IntPtr native__this, IntPtr native_allowUnrestrictedTemporaryUnlockDuration)
			{
				global::Com.Obrevan.Mobile.Model.PermissionDetails.TemporaryUnlockPermissionDetails __this = global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Model.PermissionDetails.TemporaryUnlockPermissionDetails> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Java.Lang.Boolean? value = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (native_allowUnrestrictedTemporaryUnlockDuration, JniHandleOwnership.DoNotTransfer);
				__this.AllowUnrestrictedTemporaryUnlockDuration = value;
			}
#pragma warning restore 0169

			/// <summary>
			/// Another nullable flag. Nothing in this wrapper relates it to
			/// MaxCustomUnlockDurationSec; each value goes to Java unchanged.
			/// </summary>
			public virtual unsafe global::Java.Lang.Boolean? AllowUnrestrictedTemporaryUnlockDuration {
				[Register ("getAllowUnrestrictedTemporaryUnlockDuration", "()Ljava/lang/Boolean;", "GetGetAllowUnrestrictedTemporaryUnlockDurationHandler")]
				get {
					const string __id = "getAllowUnrestrictedTemporaryUnlockDuration.()Ljava/lang/Boolean;";
				
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// The returned reference passes to the wrapper; a null result from Java gives
					// null.
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				[Register ("setAllowUnrestrictedTemporaryUnlockDuration", "(Ljava/lang/Boolean;)V", "GetSetAllowUnrestrictedTemporaryUnlockDuration_Ljava_lang_Boolean_Handler")]
				set {
					const string __id = "setAllowUnrestrictedTemporaryUnlockDuration.(Ljava/lang/Boolean;)V";
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						// Either IntPtr.Zero or the wrapper's existing handle is passed.
						__args [0] = new JniArgumentValue ((object) value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
						global::System.GC.KeepAlive (value);
					}
				}
			}

			/// <summary>
			/// Cached delegate for the DefaultUnlockDurationSec getter's entry point.
			/// </summary>
			static Delegate cb_getDefaultUnlockDurationSec;
#pragma warning disable 0169
			/// <summary>
			/// Named in the getter's Register attribute and built on first request.
			/// </summary>
			static Delegate GetGetDefaultUnlockDurationSecHandler ()
			{
				if (cb_getDefaultUnlockDurationSec == null)
					cb_getDefaultUnlockDurationSec = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDefaultUnlockDurationSec);
				return cb_getDefaultUnlockDurationSec;
			}

			/// <summary>
			/// Returns the managed Integer to Java as a new local reference, or zero for null, so
			/// Java can still tell an unset value apart from 0.
			/// </summary>
			static IntPtr n_GetDefaultUnlockDurationSec (IntPtr jnienv, IntPtr native__this)
			{
				return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Model.PermissionDetails.TemporaryUnlockPermissionDetails> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).DefaultUnlockDurationSec);
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached delegate for the setDefaultUnlockDurationSec entry point.
			/// </summary>
			static Delegate cb_setDefaultUnlockDurationSec_Ljava_lang_Integer_;
#pragma warning disable 0169
			/// <summary>
			/// Built once; later calls return the same delegate.
			/// </summary>
			static Delegate GetSetDefaultUnlockDurationSec_Ljava_lang_Integer_Handler ()
			{
				if (cb_setDefaultUnlockDurationSec_Ljava_lang_Integer_ == null)
					cb_setDefaultUnlockDurationSec_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetDefaultUnlockDurationSec_Ljava_lang_Integer_);
				return cb_setDefaultUnlockDurationSec_Ljava_lang_Integer_;
			}

			/// <summary>
			/// Wraps Java's Integer argument without taking the reference. Null stays null and is
			/// not turned into 0.
			/// </summary>
			static void n_SetDefaultUnlockDurationSec_Ljava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_defaultUnlockDurationSec)
			{
				global::Com.Obrevan.Mobile.Model.PermissionDetails.TemporaryUnlockPermissionDetails __this = global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Model.PermissionDetails.TemporaryUnlockPermissionDetails> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Java.Lang.Integer? value = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (native_defaultUnlockDurationSec, JniHandleOwnership.DoNotTransfer);
				__this.DefaultUnlockDurationSec = value;
			}
#pragma warning restore 0169

			/// <summary>
			/// Uses a Java Integer rather than int, so null can mean no value; read the number with
			/// IntValue() after a null check. For example, if Java holds 300, the getter returns an
			/// Integer whose IntValue() is 300. Zero and negative numbers also pass through
			/// unchanged, because nothing here checks the range.
			/// </summary>
			public virtual unsafe global::Java.Lang.Integer? DefaultUnlockDurationSec {
				[Register ("getDefaultUnlockDurationSec", "()Ljava/lang/Integer;", "GetGetDefaultUnlockDurationSecHandler")]
				get {
					const string __id = "getDefaultUnlockDurationSec.()Ljava/lang/Integer;";
				
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// The wrapper takes over the returned reference; a null result from Java gives
					// null.
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				[Register ("setDefaultUnlockDurationSec", "(Ljava/lang/Integer;)V", "GetSetDefaultUnlockDurationSec_Ljava_lang_Integer_Handler")]
				set {
					const string __id = "setDefaultUnlockDurationSec.(Ljava/lang/Integer;)V";
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						// Null sends Java null, not 0. To send a number, wrap it first, for
						// example new Java.Lang.Integer(600), whose handle is then passed here.
						__args [0] = new JniArgumentValue ((object) value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
						global::System.GC.KeepAlive (value);
					}
				}
			}

			/// <summary>
			/// Cached delegate for the MaxCustomUnlockDurationSec getter's entry point.
			/// </summary>
			static Delegate cb_getMaxCustomUnlockDurationSec;
#pragma warning disable 0169
			/// <summary>
			/// Built lazily through the getter's Register attribute.
			/// </summary>
			static Delegate GetGetMaxCustomUnlockDurationSecHandler ()
			{
				if (cb_getMaxCustomUnlockDurationSec == null)
					cb_getMaxCustomUnlockDurationSec = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMaxCustomUnlockDurationSec);
				return cb_getMaxCustomUnlockDurationSec;
			}

			/// <summary>
			/// Gives Java a new local reference to the managed Integer, or zero for null.
			/// </summary>
			static IntPtr n_GetMaxCustomUnlockDurationSec (IntPtr jnienv, IntPtr native__this)
			{
				return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Model.PermissionDetails.TemporaryUnlockPermissionDetails> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).MaxCustomUnlockDurationSec);
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached delegate for the setter's entry point.
			/// </summary>
			static Delegate cb_setMaxCustomUnlockDurationSec_Ljava_lang_Integer_;
#pragma warning disable 0169
			/// <summary>
			/// Built once, then reused.
			/// </summary>
			static Delegate GetSetMaxCustomUnlockDurationSec_Ljava_lang_Integer_Handler ()
			{
				if (cb_setMaxCustomUnlockDurationSec_Ljava_lang_Integer_ == null)
					cb_setMaxCustomUnlockDurationSec_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetMaxCustomUnlockDurationSec_Ljava_lang_Integer_);
				return cb_setMaxCustomUnlockDurationSec_Ljava_lang_Integer_;
			}

			/// <summary>
			/// Converts the Java Integer, with null kept as null, and assigns it through the
			/// overridable property.
			/// </summary>
			static void n_SetMaxCustomUnlockDurationSec_Ljava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_maxCustomUnlockDurationSec)
			{
				global::Com.Obrevan.Mobile.Model.PermissionDetails.TemporaryUnlockPermissionDetails __this = global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Model.PermissionDetails.TemporaryUnlockPermissionDetails> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Java.Lang.Integer? value = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (native_maxCustomUnlockDurationSec, JniHandleOwnership.DoNotTransfer);
				__this.MaxCustomUnlockDurationSec = value;
			}
#pragma warning restore 0169

			/// <summary>
			/// Handled the same way as DefaultUnlockDurationSec. Nothing here compares the two
			/// values: a default of 900 with a maximum of 600 is stored by these setters without
			/// error and sent to Java as is.
			/// </summary>
			public virtual unsafe global::Java.Lang.Integer? MaxCustomUnlockDurationSec {
				[Register ("getMaxCustomUnlockDurationSec", "()Ljava/lang/Integer;", "GetGetMaxCustomUnlockDurationSecHandler")]
				get {
					const string __id = "getMaxCustomUnlockDurationSec.()Ljava/lang/Integer;";
				
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// The wrapper owns the returned reference; a null result gives null.
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				[Register ("setMaxCustomUnlockDurationSec", "(Ljava/lang/Integer;)V", "GetSetMaxCustomUnlockDurationSec_Ljava_lang_Integer_Handler")]
				set {
					const string __id = "setMaxCustomUnlockDurationSec.(Ljava/lang/Integer;)V";
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						// Passes either IntPtr.Zero or the Integer's existing handle, without
						// making a new reference.
						__args [0] = new JniArgumentValue ((object) value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
						global::System.GC.KeepAlive (value);
					}
				}
			}

			/// <summary>
			/// Members table for the second nested class; it resolves all ids for the four
			/// properties against that Java class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/obrevan/mobile/model/PermissionDetails$TemporaryUnlockPermissionDetails", typeof (TemporaryUnlockPermissionDetails));
			/// <summary>
			/// Points the inherited Java.Lang.Object code at this nested class's members table.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}
			/// <summary>
			/// The class handle used for non-virtual calls on subclass instances.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// The managed type compared with the instance's type when choosing how to dispatch.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

		}

		[global::Android.Runtime.Register ("com/obrevan/mobile/model/PermissionDetails$TriggerLockActionTypes", DoNotGenerateAcw=true)]
		public sealed partial class TriggerLockActionTypes : global::Java.Lang.Enum {

			/// <summary>
			/// Each constant of this Java enum wrapper is read from a Java static field every time
			/// it is accessed; nothing is cached on the managed side.
			/// </summary>
			[Register ("DefaultTriggerLock")]
			public static global::Com.Obrevan.Mobile.Model.PermissionDetails.TriggerLockActionTypes DefaultTriggerLock {
				get {
					const string __id = "DefaultTriggerLock.Lcom/obrevan/mobile/model/PermissionDetails$TriggerLockActionTypes;";

					// GetObjectValue resolves the static field by its name and JNI type, both
					// carried in the id, and returns a local reference.
					var __v = _members.StaticFields.GetObjectValue (__id);
					// TransferLocalRef passes the reference to the wrapper. The Java constant
					// itself is the same on every read, because Java enum constants are single
					// instances.
					return global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Model.PermissionDetails.TriggerLockActionTypes> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Reads the PermanentLock static field in the same way as DefaultTriggerLock.
			/// </summary>
			[Register ("PermanentLock")]
			public static global::Com.Obrevan.Mobile.Model.PermissionDetails.TriggerLockActionTypes PermanentLock {
				get {
					const string __id = "PermanentLock.Lcom/obrevan/mobile/model/PermissionDetails$TriggerLockActionTypes;";

					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Model.PermissionDetails.TriggerLockActionTypes> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Reads the PermanentToggle static field; the id's field name must match the Java
			/// constant exactly.
			/// </summary>
			[Register ("PermanentToggle")]
			public static global::Com.Obrevan.Mobile.Model.PermissionDetails.TriggerLockActionTypes PermanentToggle {
				get {
					const string __id = "PermanentToggle.Lcom/obrevan/mobile/model/PermissionDetails$TriggerLockActionTypes;";

					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Model.PermissionDetails.TriggerLockActionTypes> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Reads the PermanentUnlock static field.
			/// </summary>
			[Register ("PermanentUnlock")]
			public static global::Com.Obrevan.Mobile.Model.PermissionDetails.TriggerLockActionTypes PermanentUnlock {
				get {
					const string __id = "PermanentUnlock.Lcom/obrevan/mobile/model/PermissionDetails$TriggerLockActionTypes;";

					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Model.PermissionDetails.TriggerLockActionTypes> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Reads the TemporaryUnlock static field.
			/// </summary>
			[Register ("TemporaryUnlock")]
			public static global::Com.Obrevan.Mobile.Model.PermissionDetails.TriggerLockActionTypes TemporaryUnlock {
				get {
					const string __id = "TemporaryUnlock.Lcom/obrevan/mobile/model/PermissionDetails$TriggerLockActionTypes;";

					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Model.PermissionDetails.TriggerLockActionTypes> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Reads the Unknown static field.
			/// </summary>
			[Register ("Unknown")]
			public static global::Com.Obrevan.Mobile.Model.PermissionDetails.TriggerLockActionTypes Unknown {
				get {
					const string __id = "Unknown.Lcom/obrevan/mobile/model/PermissionDetails$TriggerLockActionTypes;";

					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Model.PermissionDetails.TriggerLockActionTypes> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
			/// <summary>
			/// Returns the enum's JNI class handle from _members.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Internal, so code outside this assembly cannot make new values; callers get
			/// constants from the static properties, ValueOf or Values.
			/// </summary>
			internal TriggerLockActionTypes (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Calls Java's static valueOf with a Java string made from name, and the name must
			/// match a constant exactly, including case. For example, "PermanentLock" returns the
			/// same constant as the PermanentLock property, while "permanentlock" makes Java throw
			/// IllegalArgumentException. A null name makes Java throw NullPointerException; both
			/// exceptions reach managed code as Java exceptions.
			/// </summary>
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/obrevan/mobile/model/PermissionDetails$TriggerLockActionTypes;", "")]
			public static unsafe global::Com.Obrevan.Mobile.Model.PermissionDetails.TriggerLockActionTypes ValueOf (string? name)
			{
				const string __id = "valueOf.(Ljava/lang/String;)Lcom/obrevan/mobile/model/PermissionDetails$TriggerLockActionTypes;";
				// NewString returns a local reference owned by this method, or IntPtr.Zero for a
				// null name.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					// The wrapper takes over the local reference that valueOf returns.
					return global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Model.PermissionDetails.TriggerLockActionTypes> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
					// Deletes the string reference whether valueOf returns or throws.
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			/// <summary>
			/// Java's values() returns a new array on each call. The order is the Java declaration
			/// order, which the order of the static properties above does not show.
			/// </summary>
			[Register ("values", "()[Lcom/obrevan/mobile/model/PermissionDetails$TriggerLockActionTypes;", "")]
			public static unsafe global::Com.Obrevan.Mobile.Model.PermissionDetails.TriggerLockActionTypes[]? Values ()
			{
				const string __id = "values.()[Lcom/obrevan/mobile/model/PermissionDetails$TriggerLockActionTypes;";
			
					// A static call takes no instance, and the null argument pointer matches
					// values() taking no arguments.
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					// GetArray copies the elements into a new managed array and takes over the
					// Java array reference, so changing the returned array does not affect Java.
					return (global::Com.Obrevan.Mobile.Model.PermissionDetails.TriggerLockActionTypes[]?) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Obrevan.Mobile.Model.PermissionDetails.TriggerLockActionTypes));
			}

			/// <summary>
			/// Members table for the enum; the static field ids, the valueOf id and the values id
			/// are resolved here on first use.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/obrevan/mobile/model/PermissionDetails$TriggerLockActionTypes", typeof (TriggerLockActionTypes));
			/// <summary>
			/// Points the inherited Java.Lang.Enum code at this enum's members table.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}
			/// <summary>
			/// The enum's class handle, used by inherited members for non-virtual calls.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}
	
			/// <summary>
			/// The managed type that inherited members compare against when choosing how to
			/// dispatch.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}
		}

	}
}
