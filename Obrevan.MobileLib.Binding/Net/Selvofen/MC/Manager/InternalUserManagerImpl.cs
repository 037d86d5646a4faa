/*
 * Binds the Java user-manager implementation class so managed code can read its users, look one up
 * by ID and get its logoff observable, and so managed subclasses can override those members. Each
 * member calls through _members.InstanceMethods with a key made of the Java method name and its
 * JNI signature. The static n_ callbacks serve Java calls into managed overrides: each finds the
 * managed peer, calls the property or method, and converts the result to a local reference. Object
 * results coming back from Java are adopted with TransferLocalRef, so the wrapper owns and frees
 * the local reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Net.Selvofen.MC.Manager {
	// Metadata.xml XPath class reference: path="/api/package[@name='net.selvofen.mc.manager']/class[@name='InternalUserManagerImpl']"
	[global::Android.Runtime.Register ("net/selvofen/mc/manager/InternalUserManagerImpl", DoNotGenerateAcw=true)]
	public class InternalUserManagerImpl : global::Java.Lang.Object
	{
		/// <summary>
		/// Peer-member table for the Java class; it resolves and caches each method ID from the
		/// name-plus-signature keys used below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/selvofen/mc/manager/InternalUserManagerImpl", typeof (InternalUserManagerImpl));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java instance; transfer states whether the handle is adopted or
		/// borrowed.
		/// </summary>
		protected InternalUserManagerImpl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Built once on first request, then reused to register the hasUsers callback.
		/// </summary>
		static Delegate cb_hasUsers;
		static Delegate GetHasUsersHandler ()
		{
			if (cb_hasUsers == null)
				cb_hasUsers = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_HasUsers);
			return cb_hasUsers;
		}

		static bool n_HasUsers (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer keeps the Java caller's ownership of native__this while the managed
			// peer is found or created.
			global::Net.Selvofen.MC.Manager.InternalUserManagerImpl __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Manager.InternalUserManagerImpl> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.HasUsers;
		}

		public virtual unsafe bool HasUsers {
			// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.manager']/class[@name='InternalUserManagerImpl']/method[@name='hasUsers' and count(parameter)=0]"
			[Register ("hasUsers", "()Z", "GetHasUsersHandler")]
			get {
				// The key is the method name, a dot, then the JNI signature; here the method takes
				// no arguments and returns a boolean.
				const string __id = "hasUsers.()Z";
				// No argument array is needed, so null is passed; the boolean comes back as a
				// primitive with no reference to release.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		static Delegate cb_getLogoffObservable;
		static Delegate GetGetLogoffObservableHandler ()
		{
			if (cb_getLogoffObservable == null)
				cb_getLogoffObservable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLogoffObservable);
			return cb_getLogoffObservable;
		}

		static IntPtr n_GetLogoffObservable (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Selvofen.MC.Manager.InternalUserManagerImpl __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Manager.InternalUserManagerImpl> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Converts the managed observable to a new local reference that the Java caller
			// receives.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.LogoffObservable);
		}

		public virtual unsafe global::Com.Obrevan.Mobile.Utils.IObservable LogoffObservable {
			// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.manager']/class[@name='InternalUserManagerImpl']/method[@name='getLogoffObservable' and count(parameter)=0]"
			[Register ("getLogoffObservable", "()Lcom/obrevan/mobile/utils/Observable;", "GetGetLogoffObservableHandler")]
			get {
				const string __id = "getLogoffObservable.()Lcom/obrevan/mobile/utils/Observable;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef lets the returned wrapper take over and free the local
				// reference from the call.
				return global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Utils.IObservable> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getUsers;
		static Delegate GetGetUsersHandler ()
		{
			if (cb_getUsers == null)
				cb_getUsers = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetUsers);
			return cb_getUsers;
		}

		static IntPtr n_GetUsers (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Selvofen.MC.Manager.InternalUserManagerImpl __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Manager.InternalUserManagerImpl> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// The managed list from Users is turned into a local reference to a Java list before
			// it returns to Java.
			return global::Android.Runtime.JavaList<global::Net.Selvofen.MC.Model.InternalUser>.ToLocalJniHandle (__this.Users);
		}

		public virtual unsafe global::System.Collections.Generic.IList<global::Net.Selvofen.MC.Model.InternalUser> Users {
			// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.manager']/class[@name='InternalUserManagerImpl']/method[@name='getUsers' and count(parameter)=0]"
			[Register ("getUsers", "()Ljava/util/List;", "GetGetUsersHandler")]
			get {
				const string __id = "getUsers.()Ljava/util/List;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the Java list the call returned; TransferLocalRef passes the local
				// reference to the wrapper.
				return global::Android.Runtime.JavaList<global::Net.Selvofen.MC.Model.InternalUser>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getUserById_Ljava_lang_String_;
		static Delegate GetGetUserById_Ljava_lang_String_Handler ()
		{
			if (cb_getUserById_Ljava_lang_String_ == null)
				cb_getUserById_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetUserById_Ljava_lang_String_);
			return cb_getUserById_Ljava_lang_String_;
		}

		static IntPtr n_GetUserById_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_userId)
		{
			global::Net.Selvofen.MC.Manager.InternalUserManagerImpl __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Manager.InternalUserManagerImpl> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// userId is copied into a managed string while Java keeps ownership of native_userId.
			string userId = Android.Runtime.JNIEnv.GetString (native_userId, Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.GetUserById (userId));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.manager']/class[@name='InternalUserManagerImpl']/method[@name='getUserById' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getUserById", "(Ljava/lang/String;)Lnet/selvofen/mc/model/InternalUser;", "GetGetUserById_Ljava_lang_String_Handler")]
		public virtual unsafe global::Net.Selvofen.MC.Model.InternalUser GetUserById (string userId)
		{
			// The local string reference created here is deleted in the finally block, whether the
			// call returns or throws.
			var native_userId = JNIEnv.NewString (userId);
			try {
				// One slot holds the string argument, matching the single parameter in the
				// signature key.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_userId);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getUserById.(Ljava/lang/String;)Lnet/selvofen/mc/model/InternalUser;", this, __args);
				// The returned InternalUser reference is handed to its managed wrapper, which owns
				// it from here.
				return global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.InternalUser> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_userId);
			}
		}

	}
}

#pragma warning restore 1591
