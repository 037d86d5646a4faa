/*
 * Binds a Java builder that is set up with client information and produces a web-socket factory,
 * with an optional custom SSL context. Calls from C# go through InvokeVirtualObjectMethod. Each
 * overridable method also has a static callback pair: a cached delegate getter named in its
 * Register attribute, and an n_ method that Java calls. The n_ method finds the managed object for
 * the Java handle, calls the virtual C# method and returns the result as a local reference. This
 * lets a C# subclass override the methods and have Java reach the override.
 */
using System;
using Android.Runtime;
using Net.Selvofen.MC.Model;
using Java.Interop;

namespace Net.Selvofen.MC.Http
{
	[Register ("net/selvofen/mc/http/HttpExecutorBuilder", DoNotGenerateAcw=true)]
	public class HttpExecutorBuilder : global::Java.Lang.Object
	{
		/// <summary>
		/// Cached callback delegate, created on first use by GetBuildWebSocketFactoryHandler and
		/// reused afterwards.
		/// </summary>
		static Delegate? cb_buildWebSocketFactory;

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

		/// <summary>
		/// Wraps an existing Java builder; transfer states who owns the given reference.
		/// </summary>
		protected HttpExecutorBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "(Lnet/selvofen/mc/model/ClientInfo;)V", "")]
		public unsafe HttpExecutorBuilder (Net.Selvofen.MC.Model.ClientInfo clientInfo) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Creation is skipped when a Java object is already attached.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null clientInfo is passed as a Java null; the Java constructor decides whether
				// that is accepted.
				__args [0] = new JniArgumentValue (clientInfo == null ? IntPtr.Zero : ((global::Java.Lang.Object) clientInfo).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lnet/selvofen/mc/model/ClientInfo;)V", ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Both steps get the same signature and arguments, so FinishCreateInstance runs
				// the Java constructor that matches the one StartCreateInstance prepared.
				_members.InstanceMethods.FinishCreateInstance ("(Lnet/selvofen/mc/model/ClientInfo;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (clientInfo);
			}
		}

		static Delegate GetBuildWebSocketFactoryHandler ()
		{
			// Creates the delegate only once; later calls return the cached one.
			if (cb_buildWebSocketFactory == null)
				cb_buildWebSocketFactory = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_BuildWebSocketFactory);
			return cb_buildWebSocketFactory;
		}

		static IntPtr n_BuildWebSocketFactory (IntPtr jnienv, IntPtr native__this)
		{
			// Java keeps ownership of the reference it passed in, hence DoNotTransfer. The
			// null-forgiving operator assumes a managed peer exists for this handle.
			global::Net.Selvofen.MC.Http.HttpExecutorBuilder __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Http.HttpExecutorBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the result to a new local reference, which JNI hands back to the Java
			// caller.
			return JNIEnv.ToLocalJniHandle (__this.BuildWebSocketFactory ());
		}

		[Register ("buildWebSocketFactory", "()Lnet/selvofen/mc/relay/WebSocketFactory;", "GetBuildWebSocketFactoryHandler")]
		public virtual unsafe global::Net.Selvofen.MC.Relay.IWebSocketFactory? BuildWebSocketFactory ()
		{
			const string __id = "buildWebSocketFactory.()Lnet/selvofen/mc/relay/WebSocketFactory;";
			// The method has no arguments, so null is passed for the argument array; the call
			// finds the Java method by the __id string.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Relay.IWebSocketFactory> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_setSslContext_Ljavax_net_ssl_SSLContext_;

		static Delegate GetSetSslContext_Ljavax_net_ssl_SSLContext_Handler ()
		{
			// Lazily builds the callback for setSslContext in the same way as the web-socket
			// factory handler.
			if (cb_setSslContext_Ljavax_net_ssl_SSLContext_ == null)
				cb_setSslContext_Ljavax_net_ssl_SSLContext_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetSslContext_Ljavax_net_ssl_SSLContext_);
			return cb_setSslContext_Ljavax_net_ssl_SSLContext_;
		}

		static IntPtr n_SetSslContext_Ljavax_net_ssl_SSLContext_ (IntPtr jnienv, IntPtr native__this, IntPtr native_sslContext)
		{
			global::Net.Selvofen.MC.Http.HttpExecutorBuilder __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Http.HttpExecutorBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The SSL context handle is only borrowed for this call, so the wrapper does not take
			// ownership of it.
			global::Javax.Net.Ssl.SSLContext? sslContext = global::Java.Lang.Object.GetObject<global::Javax.Net.Ssl.SSLContext> (native_sslContext, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetSslContext (sslContext));
		}

		[Register ("setSslContext", "(Ljavax/net/ssl/SSLContext;)Lnet/selvofen/mc/http/HttpExecutorBuilder;", "GetSetSslContext_Ljavax_net_ssl_SSLContext_Handler")]
		public virtual unsafe global::Net.Selvofen.MC.Http.HttpExecutorBuilder? SetSslContext (global::Javax.Net.Ssl.SSLContext? sslContext)
		{
			const string __id = "setSslContext.(Ljavax/net/ssl/SSLContext;)Lnet/selvofen/mc/http/HttpExecutorBuilder;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((sslContext == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sslContext).Handle);
				// Java returns a builder, which is wrapped for C#; this lets calls be chained.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Http.HttpExecutorBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the SSL context wrapper alive until the Java call has returned.
				global::System.GC.KeepAlive (sslContext);
			}
		}

		/// <summary>
		/// Peer-member table for the Java builder class; constructor and method calls look up their
		/// JNI methods through it.
		/// </summary>
		private static readonly JniPeerMembers _members = new XAPeerMembers ("net/selvofen/mc/http/HttpExecutorBuilder", typeof (HttpExecutorBuilder));
	}
}
