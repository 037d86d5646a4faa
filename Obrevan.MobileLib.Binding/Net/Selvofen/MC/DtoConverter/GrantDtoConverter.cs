/*
 * Binds a Java converter from GrantDto objects to UserGrant objects, one at a time or as a list.
 * The single-item call passes one Java handle and wraps the result. The list call first turns the
 * managed list into a local Java list reference, calls the Java method with it, wraps the returned
 * java.util.List as an IList, and afterwards deletes the local reference. The parameterless
 * constructor creates a new Java instance unless a handle is already set.
 */
using Android.Runtime;
using System.Collections.Generic;
using System;
using Java.Interop;

namespace Net.Selvofen.MC.DtoConverter
{
	[Register ("net/selvofen/mc/dtoConverter/GrantDtoConverter", DoNotGenerateAcw=true)]
	public class GrantDtoConverter : global::Java.Lang.Object
	{
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		protected GrantDtoConverter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "()V", "")]
		public unsafe GrantDtoConverter () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java object is already attached, so the Java constructor runs
			// at most once per wrapper.
			if (Handle != IntPtr.Zero)
				return;

			try {
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		[Register ("convertGrantDtoToUserGrant", "(Lnet/selvofen/mc/model/GrantDto;)Lcom/obrevan/mobile/model/UserGrant;", "")]
		public static unsafe global::Com.Obrevan.Mobile.Model.UserGrant ConvertGrantDtoToUserGrant (global::Net.Selvofen.MC.Model.GrantDto? grant)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null becomes a Java null reference; otherwise the grant's own handle is passed.
				__args [0] = new JniArgumentValue ((grant == null) ? IntPtr.Zero : ((global::Java.Lang.Object) grant).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("convertGrantDtoToUserGrant.(Lnet/selvofen/mc/model/GrantDto;)Lcom/obrevan/mobile/model/UserGrant;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Model.UserGrant> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (grant);
			}
		}

		[Register ("convertGrantDtosToUserGrants", "(Ljava/util/List;)Ljava/util/List;", "")]
		public static unsafe IList<global::Com.Obrevan.Mobile.Model.UserGrant>? ConvertGrantDtosToUserGrants (IList<global::Net.Selvofen.MC.Model.GrantDto>? grants)
		{
			// The handle returned here is a local reference owned by this method, which is why the
			// finally block deletes it.
			var native_grants = JavaList<global::Net.Selvofen.MC.Model.GrantDto>.ToLocalJniHandle (grants);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_grants);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("convertGrantDtosToUserGrants.(Ljava/util/List;)Ljava/util/List;", __args);
				// Wraps the returned Java list as an IList and takes ownership of its local
				// reference.
				return JavaList<global::Com.Obrevan.Mobile.Model.UserGrant>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs even when the Java call throws, so the argument list's local reference is
				// released on every path. KeepAlive then holds the managed list until this point.
				JNIEnv.DeleteLocalRef (native_grants);
				global::System.GC.KeepAlive (grants);
			}
		}

		private static readonly JniPeerMembers _members = new XAPeerMembers ("net/selvofen/mc/dtoConverter/GrantDtoConverter", typeof (GrantDtoConverter));
	}
}
