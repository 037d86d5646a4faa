/*
 * Binds the Java class net/selvofen/mc/concurrent/AsyncMutex and its nested Handle interface. C#
 * can construct the class and pass a handle through the static ToIdempodentHandle call, which
 * returns a Handle wrapper. Handle objects that come from Java without a managed implementation
 * are wrapped by IHandleInvoker, which forwards Release to Java. Managed classes that implement
 * IHandle receive Java's release calls through IHandleInvoker.GetReleaseHandler and n_Release, as
 * the Register attribute on IHandle.Release names.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Selvofen.MC.Concurrent {
	// Metadata.xml XPath class reference: path="/api/package[@name='net.selvofen.mc.concurrent']/class[@name='AsyncMutex']"
	[global::Android.Runtime.Register ("net/selvofen/mc/concurrent/AsyncMutex", DoNotGenerateAcw=true)]
	public class AsyncMutex : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/selvofen/mc/concurrent/AsyncMutex", typeof (AsyncMutex));

		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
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

		protected AsyncMutex (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe AsyncMutex () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference o;
				o = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.concurrent']/class[@name='AsyncMutex']/method[@name='toIdempodentHandle' and count(parameter)=1 and parameter[1][@type='net.selvofen.mc.concurrent.AsyncMutex.Handle']]"
		[global::Android.Runtime.Register ("toIdempodentHandle", "(Lnet/selvofen/mc/concurrent/AsyncMutex$Handle;)Lnet/selvofen/mc/concurrent/AsyncMutex$Handle;", "")]
		public static unsafe global::Net.Selvofen.MC.Concurrent.AsyncMutex.IHandle? ToIdempodentHandle (global::Net.Selvofen.MC.Concurrent.AsyncMutex.IHandle? handle)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null handle is passed to Java as a null reference; otherwise the Java
				// reference behind the managed wrapper is used.
				__args [0] = new JniArgumentValue (handle == null ? IntPtr.Zero : ((global::Java.Lang.Object) handle).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("toIdempodentHandle.(Lnet/selvofen/mc/concurrent/AsyncMutex$Handle;)Lnet/selvofen/mc/concurrent/AsyncMutex$Handle;", __args);
				// The wrapper that GetObject returns takes over the returned local reference and
				// may be an existing peer for the same Java object.
				return global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Concurrent.AsyncMutex.IHandle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the argument's managed wrapper reachable until the Java call finishes, so
				// its Java reference is not released during the call.
				global::System.GC.KeepAlive (handle);
			}
		}

		/// <summary>
		/// Wraps Java objects that implement AsyncMutex$Handle but have no managed class of their
		/// own.
		/// </summary>
		[global::Android.Runtime.Register ("net/selvofen/mc/concurrent/AsyncMutex$Handle", DoNotGenerateAcw=true)]
		internal class IHandleInvoker : global::Java.Lang.Object, global::Net.Selvofen.MC.Concurrent.AsyncMutex.IHandle {
				static IntPtr java_class_ref {
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				static readonly JniPeerMembers _members = new XAPeerMembers ("net/selvofen/mc/concurrent/AsyncMutex$Handle", typeof (global::Net.Selvofen.MC.Concurrent.AsyncMutex.IHandleInvoker));

				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get { return _members; }
				}

				protected override IntPtr ThresholdClass {
					// Returns this instance's own Java class rather than the static interface
					// class, so the class used matches the wrapped object.
					get { return class_ref; }
				}

				protected override global::System.Type ThresholdType {
					get { return _members.ManagedPeerType; }
				}

				/// <summary>
				/// Global reference to the wrapped object's Java class, held from construction
				/// until Dispose; Release looks up its method ID on this class.
				/// </summary>
				IntPtr class_ref;

				public static global::Net.Selvofen.MC.Concurrent.AsyncMutex.IHandle? GetObject (IntPtr handle, JniHandleOwnership transfer)
				{
					return global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Concurrent.AsyncMutex.IHandle> (handle, transfer);
				}

				static IntPtr Validate (IntPtr handle)
				{
					// Runs before the base constructor, so an object of the wrong Java type fails
					// with InvalidCastException and is never wrapped.
					if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
						throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
								JNIEnv.GetClassNameFromInstance (handle), "net.selvofen.mc.concurrent.AsyncMutex.Handle"));
					return handle;
				}

				protected override void Dispose (bool disposing)
				{
					// The class reference is zeroed after it is deleted, so a repeated Dispose
					// skips a second delete.
					if (this.class_ref != IntPtr.Zero)
						JNIEnv.DeleteGlobalRef (this.class_ref);
					this.class_ref = IntPtr.Zero;
					base.Dispose (disposing);
				}

			public IHandleInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference, which is promoted to a global one so
				// it stays valid beyond this JNI frame; the local one is then freed.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

				static Delegate? cb_release;
#pragma warning disable 0169
				static Delegate GetReleaseHandler ()
				{
					if (cb_release == null)
						cb_release = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Release);
					return cb_release;
				}

				static void n_Release (IntPtr jnienv, IntPtr native__this)
				{
					// A Java call to release on a managed IHandle implementation arrives here; the
					// peer is found without taking over the caller's reference.
					global::Net.Selvofen.MC.Concurrent.AsyncMutex.IHandle? __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Concurrent.AsyncMutex.IHandle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
					__this.Release ();
				}
#pragma warning restore 0169

				IntPtr id_release;
				public void Release ()
				{
					// The method ID is looked up on the first call and cached on this wrapper
					// instance for later calls.
					if (id_release == IntPtr.Zero)
						id_release = JNIEnv.GetMethodID (class_ref, "release", "()V");
					JNIEnv.CallVoidMethod  (Handle, id_release);
				}
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='net.selvofen.mc.concurrent']/class[@name='AsyncMutex']/interface[@name='Handle']"
		[Register ("net/selvofen/mc/concurrent/AsyncMutex$Handle", "", "Net.Selvofen.MC.Concurrent.AsyncMutex/IHandleInvoker")]
		public interface IHandle : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
			// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.concurrent']/class[@name='AsyncMutex']/interface[@name='Handle']/method[@name='release' and count(parameter)=0]"
			[Register ("release", "()V", "GetReleaseHandler:Net.Selvofen.MC.Concurrent.AsyncMutex/IHandleInvoker, Obrevan.MobileLib.Binding")]
			void Release ();
		}
	}
}
