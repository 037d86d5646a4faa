/*
 * Exposes a Java abstract class to C# as a managed peer, so C# code can read and write its
 * nullable Float progress and its RelayWriteState value, and Java code can call C# overrides of
 * those properties. Calls from C# into Java go through the shared JniPeerMembers table, which
 * finds each Java member by a name-and-signature string and invokes it virtually on the wrapped
 * object. Calls from Java into C# enter through the static n_ methods. Their delegates are built
 * lazily by the handler methods named in the Register attributes, and each one finds the managed
 * peer for the Java handle and forwards to the C# property. The nested RelayWriteState wraps a
 * Java enum whose constants are read from static fields, and WebSocketRequestFrameInvoker gives a
 * concrete type that can wrap an existing Java instance of the abstract class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Selvofen.MC.Model.Relay {
	/// <java-name>
	/// net/selvofen/mc/model/relay/WebSocketRequestFrame
	/// </java-name>
	[global::Android.Runtime.Register ("net/selvofen/mc/model/relay/WebSocketRequestFrame", DoNotGenerateAcw=true)]
	public abstract class WebSocketRequestFrame : global::Java.Lang.Object {
		/// <summary>
		/// Holds the Java class name and managed type that every member access below resolves
		/// against, so all instance calls in this class share one lookup table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/selvofen/mc/model/relay/WebSocketRequestFrame", typeof (WebSocketRequestFrame));

		/// <summary>
		/// The JNI handle of the resolved Java class, taken from the same table as ThresholdClass.
		/// </summary>
		internal static IntPtr class_ref {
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
			// Together with ThresholdType, tells the base Java.Lang.Object which Java class and
			// which managed type this binding level stands for.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object rather than creating one; transfer says whether this peer
		/// takes over the given JNI reference or leaves it with the caller.
		/// </summary>
		protected WebSocketRequestFrame (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe WebSocketRequestFrame () : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when this constructor runs under another path that supplied
			// the Java object, and creating a second Java instance would leave the first one
			// orphaned, so it returns early.
			if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
				return;

			try {

				// Passes the runtime type, so for a C# subclass the Java object created matches
				// that subclass rather than this abstract class, which Java cannot instantiate.
				var __id = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				// Binds the new local reference to this peer before the Java constructor runs in
				// FinishCreateInstance, so any callback the Java constructor makes into C# finds
				// this object.
				SetHandle (__id.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-C# getProgress entry; stays null until the runtime first
		/// asks for it.
		/// </summary>
		static global::System.Delegate? cb_getProgress;
#pragma warning disable 0169
		/// <summary>
		/// The method name matches the third argument of the getter's Register attribute, which is
		/// how the runtime finds this handler when binding the Java native method for a C#
		/// subclass; the delegate is built once and reused.
		/// </summary>
		static global::System.Delegate GetGetProgressHandler ()
		{
			if (cb_getProgress == null)
				cb_getProgress = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetProgress);
			return cb_getProgress;
		}

		/// <summary>
		/// Looks up the managed peer without taking ownership of native__this, since Java still
		/// owns that reference, then reads Progress, which may run a C# override, and hands Java a
		/// new local reference to the result.
		/// </summary>
		static IntPtr n_GetProgress (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Selvofen.MC.Model.Relay.WebSocketRequestFrame __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.Relay.WebSocketRequestFrame> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Progress);
		}
#pragma warning restore 0169

		static global::System.Delegate? cb_setProgress_Ljava_lang_Float_;
#pragma warning disable 0169
		static global::System.Delegate GetSetProgress_Ljava_lang_Float_Handler ()
		{
			if (cb_setProgress_Ljava_lang_Float_ == null)
				cb_setProgress_Ljava_lang_Float_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetProgress_Ljava_lang_Float_);
			return cb_setProgress_Ljava_lang_Float_;
		}

		static void n_SetProgress_Ljava_lang_Float_ (IntPtr jnienv, IntPtr native__this, IntPtr native_progress)
		{
			global::Net.Selvofen.MC.Model.Relay.WebSocketRequestFrame __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.Relay.WebSocketRequestFrame> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Java parameter is a boxed Float, so a zero handle arrives here as a null
			// progress and is passed on as null.
			global::Java.Lang.Float? progress = global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (native_progress, JniHandleOwnership.DoNotTransfer);
			__this.Progress = progress;
		}
#pragma warning restore 0169

		/// <java-name>
		/// getProgress
		/// </java-name>
		public virtual unsafe global::Java.Lang.Float? Progress {
			// Invokes getProgress virtually, so an override in a Java subclass runs;
			// TransferLocalRef lets the returned wrapper take over the local reference, and a null
			// Java result yields null.
			[global::Android.Runtime.Register ("getProgress", "()Ljava/lang/Float;", "GetGetProgressHandler")] get {
				const string __id = "getProgress.()Ljava/lang/Float;";

				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setProgress", "(Ljava/lang/Float;)V", "GetSetProgress_Ljava_lang_Float_Handler")] set {
				const string __id = "setProgress.(Ljava/lang/Float;)V";
				try {
					var __a = stackalloc JniArgumentValue [1];
					// A null value becomes a zero handle, which Java receives as a null Float.
					__a [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __a);
				} finally {
					// Keeps the wrapper, and so the handle copied into the argument array, alive
					// until the Java call has returned.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for the getWriteState entry from Java, built on first request.
		/// </summary>
		static global::System.Delegate? cb_getWriteState;
#pragma warning disable 0169
		static global::System.Delegate GetGetWriteStateHandler ()
		{
			if (cb_getWriteState == null)
				cb_getWriteState = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetWriteState);
			return cb_getWriteState;
		}

		/// <summary>
		/// Same path as n_GetProgress: finds the peer without owning the reference and returns a
		/// local reference to the current WriteState.
		/// </summary>
		static IntPtr n_GetWriteState (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Selvofen.MC.Model.Relay.WebSocketRequestFrame __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.Relay.WebSocketRequestFrame> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.WriteState);
		}
#pragma warning restore 0169

		static global::System.Delegate? cb_setWriteState_Lnet_selvofen_mc_model_relay_WebSocketRequestFrame_RelayWriteState_;
#pragma warning disable 0169
		static global::System.Delegate GetSetWriteState_Lnet_selvofen_mc_model_relay_WebSocketRequestFrame_RelayWriteState_Handler ()
		{
			if (cb_setWriteState_Lnet_selvofen_mc_model_relay_WebSocketRequestFrame_RelayWriteState_ == null)
				cb_setWriteState_Lnet_selvofen_mc_model_relay_WebSocketRequestFrame_RelayWriteState_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetWriteState_Lnet_selvofen_mc_model_relay_WebSocketRequestFrame_RelayWriteState_);
			return cb_setWriteState_Lnet_selvofen_mc_model_relay_WebSocketRequestFrame_RelayWriteState_;
		}

		static void n_SetWriteState_Lnet_selvofen_mc_model_relay_WebSocketRequestFrame_RelayWriteState_ (IntPtr jnienv, IntPtr native__this, IntPtr native_writeState)
		{
			global::Net.Selvofen.MC.Model.Relay.WebSocketRequestFrame __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.Relay.WebSocketRequestFrame> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A zero handle from Java becomes a null RelayWriteState here.
			global::Net.Selvofen.MC.Model.Relay.WebSocketRequestFrame.RelayWriteState? writeState = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.Relay.WebSocketRequestFrame.RelayWriteState> (native_writeState, JniHandleOwnership.DoNotTransfer);
			__this.WriteState = writeState;
		}
#pragma warning restore 0169

		/// <java-name>
		/// getWriteState
		/// </java-name>
		public virtual unsafe global::Net.Selvofen.MC.Model.Relay.WebSocketRequestFrame.RelayWriteState? WriteState {
			// Calls the Java getter virtually and wraps the returned enum constant, taking over
			// its local reference.
			[global::Android.Runtime.Register ("getWriteState", "()Lnet/selvofen/mc/model/relay/WebSocketRequestFrame$RelayWriteState;", "GetGetWriteStateHandler")] get {
				const string __id = "getWriteState.()Lnet/selvofen/mc/model/relay/WebSocketRequestFrame$RelayWriteState;";

				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.Relay.WebSocketRequestFrame.RelayWriteState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setWriteState", "(Lnet/selvofen/mc/model/relay/WebSocketRequestFrame$RelayWriteState;)V", "GetSetWriteState_Lnet_selvofen_mc_model_relay_WebSocketRequestFrame_RelayWriteState_Handler")] set {
				const string __id = "setWriteState.(Lnet/selvofen/mc/model/relay/WebSocketRequestFrame$RelayWriteState;)V";
				try {
					var __a = stackalloc JniArgumentValue [1];
					// Null maps to a zero handle, clearing the state on the Java side.
					__a [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __a);
				} finally {
					// Prevents the enum wrapper from being collected while its handle is in use by
					// the Java call.
					GC.KeepAlive (value);
				}
			}
		}

		/// <java-name>
		/// net/selvofen/mc/model/relay/WebSocketRequestFrame$RelayWriteState
		/// </java-name>
		[global::Android.Runtime.Register ("net/selvofen/mc/model/relay/WebSocketRequestFrame$RelayWriteState", DoNotGenerateAcw=true)]
		public sealed class RelayWriteState : global::Java.Lang.Enum {
			/// <java-name>
			/// Reading
			/// </java-name>
			[global::Android.Runtime.Register ("Reading")]
			public static global::Net.Selvofen.MC.Model.Relay.WebSocketRequestFrame.RelayWriteState? Reading {
				// Each read fetches the Java static field again and wraps it; the result is a peer
				// for the single Java constant, not a new value.
				get {
					const string __id = "Reading.Lnet/selvofen/mc/model/relay/WebSocketRequestFrame$RelayWriteState;";

					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.Relay.WebSocketRequestFrame.RelayWriteState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <java-name>
			/// Writing
			/// </java-name>
			[global::Android.Runtime.Register ("Writing")]
			public static global::Net.Selvofen.MC.Model.Relay.WebSocketRequestFrame.RelayWriteState? Writing {
				get {
					const string __id = "Writing.Lnet/selvofen/mc/model/relay/WebSocketRequestFrame$RelayWriteState;";

					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.Relay.WebSocketRequestFrame.RelayWriteState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Inside the nested class this field hides the outer one, so the enum's static fields
			/// and methods resolve against the RelayWriteState Java class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("net/selvofen/mc/model/relay/WebSocketRequestFrame$RelayWriteState", typeof (RelayWriteState));

			internal static IntPtr class_ref {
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
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Internal, so C# code cannot create new constants; instances exist only by wrapping
			/// handles Java returns.
			/// </summary>
			internal RelayWriteState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// <para>Returns an array containing the constants of this enum type, in the order they are declared.</para>
			/// </summary>
			/// <returns>
			/// an array containing the constants of this enum type, in the order they are declared
			/// </returns>
			/// <java-name>
			/// values
			/// </java-name>
			[global::Android.Runtime.Register ("values", "()[Lnet/selvofen/mc/model/relay/WebSocketRequestFrame$RelayWriteState;", "")]
			public static unsafe global::Net.Selvofen.MC.Model.Relay.WebSocketRequestFrame.RelayWriteState[] Values ()
			{
				// The Java values method returns a new array each call; GetArray takes over its
				// local reference and builds a managed array of peers in declaration order.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("values.()[Lnet/selvofen/mc/model/relay/WebSocketRequestFrame$RelayWriteState;", null);
				return (global::Net.Selvofen.MC.Model.Relay.WebSocketRequestFrame.RelayWriteState[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Net.Selvofen.MC.Model.Relay.WebSocketRequestFrame.RelayWriteState));
			}

			/// <summary>
			/// <para>Returns the enum constant of this type with the specified name.</para>
			/// </summary>
			/// <returns>
			/// the enum constant with the specified name
			/// </returns>
			/// <param name="name">
			/// the name of the enum constant to be returned
			/// </param>
			/// <java-name>
			/// valueOf
			/// </java-name>
			[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lnet/selvofen/mc/model/relay/WebSocketRequestFrame$RelayWriteState;", "")]
			public static unsafe global::Net.Selvofen.MC.Model.Relay.WebSocketRequestFrame.RelayWriteState ValueOf (string name)
			{
				// Converts the name to a Java string whose local reference is freed in the finally
				// block even when valueOf throws for a name with no matching constant.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lnet/selvofen/mc/model/relay/WebSocketRequestFrame$RelayWriteState;", __args);
					return global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.Relay.WebSocketRequestFrame.RelayWriteState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}
		}
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='net.selvofen.mc.model.relay']/class[@name='WebSocketRequestFrame']"
	[global::Android.Runtime.Register ("net/selvofen/mc/model/relay/WebSocketRequestFrame", DoNotGenerateAcw=true)]
	internal class WebSocketRequestFrameInvoker : WebSocketRequestFrame {

		/// <summary>
		/// Wraps a Java object of the abstract class so that the abstract C# type can still be
		/// represented by a concrete instance.
		/// </summary>
		public WebSocketRequestFrameInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Uses the same Java class as the base but records the invoker as the managed type, which
		/// ThresholdType then reports.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/selvofen/mc/model/relay/WebSocketRequestFrame", typeof (WebSocketRequestFrameInvoker));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

	}
}
