/*
 * Wraps a Java command type and its response model so managed code can create and read them
 * through JNI. TriggerLockCommand is an abstract Command that carries caller data and custom
 * command data as byte arrays. Its nested ResponseData pairs custom bytes with an action type and
 * a TriggerLockActionDetails, which PermanentUnlockActionDetails and TemporaryUnlockActionDetails
 * extend with an end time or a duration in seconds. Each wrapper resolves its Java class through a
 * static JniPeerMembers, creates the Java object in its constructor and forwards getters to the
 * Java methods. Static n_ callbacks route Java calls back to managed overrides, and
 * TriggerLockCommandInvoker gives the abstract type a concrete wrapper for existing Java
 * instances.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Selvofen.MC.Tlcp.Model
{
	// Metadata.xml XPath class reference: path="/api/package[@name='net.selvofen.mc.tlcp.model']/class[@name='TriggerLockCommand']"
	[global::Android.Runtime.Register("net/selvofen/mc/tlcp/model/TriggerLockCommand", DoNotGenerateAcw=true)]
	public abstract class TriggerLockCommand : global::Net.Selvofen.MC.Tlcp.Model.Command {

		/// <summary>
		/// Hides Command's class_ref with the JNI class handle of this Java class, resolved through
		/// _members; ThresholdClass returns it.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Per-type JNI lookup table for the Java TriggerLockCommand class; the constructor and
		/// every method call below resolve their JNI ids through it, keyed by name and signature.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/selvofen/mc/tlcp/model/TriggerLockCommand", typeof (TriggerLockCommand));
		/// <summary>
		/// Returns this type's own lookup table so members resolve against this Java class rather
		/// than against Command's.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, names the Java class and the managed type that this wrapper
		/// level binds, for the Java.Lang.Object machinery.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return typeof (TriggerLockCommand); }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this peer takes over the given
		/// reference or only borrows it. The invoker and other code that receives an instance from
		/// Java use this path.
		/// </summary>
		protected TriggerLockCommand (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='net.selvofen.mc.tlcp.model']/class[@name='TriggerLockCommand']/constructor[@name='TriggerLockCommand' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='byte[]']]"
		[Register (".ctor", "([B[B)V", "")]
		public unsafe TriggerLockCommand (byte[] callerData, byte[] customCommandData) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// When a handle is already set, as when the runtime has bound a managed subclass that
			// Java is creating, return so no second Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			// Copies each managed array into a new Java byte[] local reference before the call;
			// the signature "([B[B)V" means a constructor taking two byte arrays.
			IntPtr native_callerData = JNIEnv.NewArray (callerData);
			IntPtr native_customCommandData = JNIEnv.NewArray (customCommandData);
			try {
				// Arguments are laid out on the stack in Java parameter order: caller data first,
				// custom command data second.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_callerData);
				__args [1] = new JniArgumentValue (native_customCommandData);
				// StartCreateInstance picks the Java class from the runtime type, so a managed
				// subclass gets its own class. SetHandle binds this peer before
				// FinishCreateInstance runs the Java constructor, so a callback from that
				// constructor into an overridden method finds this object.
				var __r = _members.InstanceMethods.StartCreateInstance ("([B[B)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("([B[B)V", this, __args);
			} finally {
				// After the call, any changes the Java constructor made to the array are copied
				// back into the caller's array, and the local reference is freed; a null array
				// skips both steps.
				if (callerData != null) {
					JNIEnv.CopyArray (native_callerData, callerData);
					JNIEnv.DeleteLocalRef (native_callerData);
				}
				if (customCommandData != null) {
					JNIEnv.CopyArray (native_customCommandData, customCommandData);
					JNIEnv.DeleteLocalRef (native_customCommandData);
				}
				// Keeps the managed arrays reachable until the JNI calls above have finished with
				// them.
				GC.KeepAlive (callerData);
				GC.KeepAlive (customCommandData);
			}
		}

		/// <summary>
		/// Cached Java-to-managed callback delegate, created once on first request.
		/// </summary>
		static Delegate cb_getCustomCommandData;
#pragma warning disable 0169
		/// <summary>
		/// Named in GetCustomCommandData's Register attribute; the runtime asks for it when a
		/// managed subclass overrides that method and needs a native entry point.
		/// </summary>
		static Delegate GetGetCustomCommandDataHandler ()
		{
			if (cb_getCustomCommandData == null)
				cb_getCustomCommandData = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCustomCommandData);
			return cb_getCustomCommandData;
		}

		/// <summary>
		/// Entry point for Java calls to getCustomCommandData on a managed subclass. It finds the
		/// managed peer without taking ownership of the borrowed reference, runs the virtual
		/// override and returns the result as a new Java byte[] reference.
		/// </summary>
		static IntPtr n_GetCustomCommandData (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Selvofen.MC.Tlcp.Model.TriggerLockCommand __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Tlcp.Model.TriggerLockCommand> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewArray (__this.GetCustomCommandData ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.tlcp.model']/class[@name='TriggerLockCommand']/method[@name='getCustomCommandData' and count(parameter)=0]"
		[Register ("getCustomCommandData", "()[B", "GetGetCustomCommandDataHandler")]
		public virtual unsafe byte[] GetCustomCommandData ()
		{
			// The JNI id has the form name.signature; "()[B" means no parameters and a byte[]
			// result.
			const string __id = "getCustomCommandData.()[B";
			try {
				// Dispatches virtually through JNI, so a Java override runs. The Java array is
				// then copied into a new managed byte[], and TransferLocalRef releases its local
				// reference.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='net.selvofen.mc.tlcp.model']/class[@name='TriggerLockCommand.ResponseData']"
		[global::Android.Runtime.Register ("net/selvofen/mc/tlcp/model/TriggerLockCommand$ResponseData", DoNotGenerateAcw=true)]
		public class ResponseData : global::Java.Lang.Object {

			/// <summary>
			/// Same pattern as the outer class, bound to the nested Java class
			/// TriggerLockCommand$ResponseData.
			/// </summary>
			internal new static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Lookup table for the nested Java class; the $ separator is how JNI names a nested
			/// class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("net/selvofen/mc/tlcp/model/TriggerLockCommand$ResponseData", typeof (global::Net.Selvofen.MC.Tlcp.Model.TriggerLockCommand.ResponseData));
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return typeof (global::Net.Selvofen.MC.Tlcp.Model.TriggerLockCommand.ResponseData); }
			}

			/// <summary>
			/// Wraps an existing Java ResponseData, such as one a Java method returns.
			/// </summary>
			protected ResponseData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='net.selvofen.mc.tlcp.model']/class[@name='TriggerLockCommand.ResponseData']/constructor[@name='TriggerLockCommand.ResponseData' and count(parameter)=3 and parameter[1][@type='byte[]'] and parameter[2][@type='com.obrevan.mobile.model.PermissionDetails.TriggerLockActionTypes'] and parameter[3][@type='net.selvofen.mc.tlcp.model.TriggerLockCommand.ResponseData.TriggerLockActionDetails']]"
			[Register (".ctor", "([BLcom/obrevan/mobile/model/PermissionDetails$TriggerLockActionTypes;Lnet/selvofen/mc/tlcp/model/TriggerLockCommand$ResponseData$TriggerLockActionDetails;)V", "")]
			public unsafe ResponseData (byte[] customData, global::Com.Obrevan.Mobile.Model.PermissionDetails.TriggerLockActionTypes actionType, global::Net.Selvofen.MC.Tlcp.Model.TriggerLockCommand.ResponseData.TriggerLockActionDetails actionDetails) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Skips creation when a handle is already bound, as in the outer constructor.
				if (Handle != IntPtr.Zero)
					return;

				// Only customData needs a temporary Java copy, because the two object arguments
				// already have Java handles.
				IntPtr native_customData = JNIEnv.NewArray (customData);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [3];
					__args [0] = new JniArgumentValue (native_customData);
					// A null managed object goes to Java as a zero handle, which Java reads as
					// null; otherwise the wrapper's own handle is passed without making a new
					// reference.
					__args [1] = new JniArgumentValue ((actionType == null) ? IntPtr.Zero : ((global::Java.Lang.Object) actionType).Handle);
					__args [2] = new JniArgumentValue ((actionDetails == null) ? IntPtr.Zero : ((global::Java.Lang.Object) actionDetails).Handle);
					// The signature lists byte[], TriggerLockActionTypes and
					// TriggerLockActionDetails in that order, and it must match __args[0..2]. The
					// same string is repeated in FinishCreateInstance, so changing a parameter
					// means changing the slots and both strings.
					var __r = _members.InstanceMethods.StartCreateInstance ("([BLcom/obrevan/mobile/model/PermissionDetails$TriggerLockActionTypes;Lnet/selvofen/mc/tlcp/model/TriggerLockCommand$ResponseData$TriggerLockActionDetails;)V", this.GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("([BLcom/obrevan/mobile/model/PermissionDetails$TriggerLockActionTypes;Lnet/selvofen/mc/tlcp/model/TriggerLockCommand$ResponseData$TriggerLockActionDetails;)V", this, __args);
				} finally {
					// Copies back any Java-side changes to customData and frees its local
					// reference; both steps are skipped when customData is null.
					if (customData != null) {
						JNIEnv.CopyArray (native_customData, customData);
						JNIEnv.DeleteLocalRef (native_customData);
					}
					// Keeps all three arguments alive until the JNI calls end, so their handles
					// stay valid while Java reads them.
					GC.KeepAlive (customData);
					GC.KeepAlive (actionType);
					GC.KeepAlive (actionDetails);
				}
			}

			/// <summary>
			/// Cached callback delegate for getActionDetails, built on first request.
			/// </summary>
			static Delegate cb_getActionDetails;
#pragma warning disable 0169
			/// <summary>
			/// Registered for getActionDetails so Java can reach a managed override of
			/// ActionDetails.
			/// </summary>
			static Delegate GetGetActionDetailsHandler ()
			{
				if (cb_getActionDetails == null)
					cb_getActionDetails = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetActionDetails);
				return cb_getActionDetails;
			}

			/// <summary>
			/// Resolves the managed peer for the Java object, reads the possibly overridden
			/// ActionDetails and returns a JNI local handle for it.
			/// </summary>
			static IntPtr n_GetActionDetails (IntPtr jnienv, IntPtr native__this)
			{
				global::Net.Selvofen.MC.Tlcp.Model.TriggerLockCommand.ResponseData __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Tlcp.Model.TriggerLockCommand.ResponseData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.ActionDetails);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.tlcp.model']/class[@name='TriggerLockCommand.ResponseData']/method[@name='getActionDetails' and count(parameter)=0]"
			public virtual unsafe global::Net.Selvofen.MC.Tlcp.Model.TriggerLockCommand.ResponseData.TriggerLockActionDetails? ActionDetails {
				// Virtual JNI call to getActionDetails. The result may be null; GetObject with
				// TransferLocalRef returns a managed wrapper for the Java object and releases the
				// local reference.
				[Register ("getActionDetails", "()Lnet/selvofen/mc/tlcp/model/TriggerLockCommand$ResponseData$TriggerLockActionDetails;", "GetGetActionDetailsHandler")]
				get {
					const string __id = "getActionDetails.()Lnet/selvofen/mc/tlcp/model/TriggerLockCommand$ResponseData$TriggerLockActionDetails;";
					try {
						var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
						return global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Tlcp.Model.TriggerLockCommand.ResponseData.TriggerLockActionDetails> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			/// <summary>
			/// Cached callback delegate for getActionType.
			/// </summary>
			static Delegate cb_getActionType;
#pragma warning disable 0169
			/// <summary>
			/// Registered for getActionType so Java can reach a managed override of ActionType.
			/// </summary>
			static Delegate GetGetActionTypeHandler ()
			{
				if (cb_getActionType == null)
					cb_getActionType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetActionType);
				return cb_getActionType;
			}

			/// <summary>
			/// Returns the overridden ActionType to Java as a local JNI handle.
			/// </summary>
			static IntPtr n_GetActionType (IntPtr jnienv, IntPtr native__this)
			{
				global::Net.Selvofen.MC.Tlcp.Model.TriggerLockCommand.ResponseData __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Tlcp.Model.TriggerLockCommand.ResponseData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.ActionType);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.tlcp.model']/class[@name='TriggerLockCommand.ResponseData']/method[@name='getActionType' and count(parameter)=0]"
			public virtual unsafe global::Com.Obrevan.Mobile.Model.PermissionDetails.TriggerLockActionTypes? ActionType {
				// Calls Java getActionType virtually and wraps the returned
				// TriggerLockActionTypes; the result is null when Java returns null.
				[Register ("getActionType", "()Lcom/obrevan/mobile/model/PermissionDetails$TriggerLockActionTypes;", "GetGetActionTypeHandler")]
				get {
					const string __id = "getActionType.()Lcom/obrevan/mobile/model/PermissionDetails$TriggerLockActionTypes;";
					try {
						var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
						return global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Model.PermissionDetails.TriggerLockActionTypes> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			/// <summary>
			/// Cached callback delegate for getCustomData.
			/// </summary>
			static Delegate cb_getCustomData;
#pragma warning disable 0169
			/// <summary>
			/// Registered for getCustomData, following the same pattern as
			/// GetGetCustomCommandDataHandler.
			/// </summary>
			static Delegate GetGetCustomDataHandler ()
			{
				if (cb_getCustomData == null)
					cb_getCustomData = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCustomData);
				return cb_getCustomData;
			}

			/// <summary>
			/// Returns the managed override's byte[] to Java as a new Java array.
			/// </summary>
			static IntPtr n_GetCustomData (IntPtr jnienv, IntPtr native__this)
			{
				global::Net.Selvofen.MC.Tlcp.Model.TriggerLockCommand.ResponseData __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Tlcp.Model.TriggerLockCommand.ResponseData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.NewArray (__this.GetCustomData ());
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.tlcp.model']/class[@name='TriggerLockCommand.ResponseData']/method[@name='getCustomData' and count(parameter)=0]"
			[Register ("getCustomData", "()[B", "GetGetCustomDataHandler")]
			public virtual unsafe byte[] GetCustomData ()
			{
				// getCustomData takes no arguments and returns a byte[], as "()[B" states.
				const string __id = "getCustomData.()[B";
				try {
					// Each call copies the Java array into a fresh managed array, so writing to
					// the returned array leaves the Java object's array unchanged.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
				} finally {
				}
			}

			// Metadata.xml XPath class reference: path="/api/package[@name='net.selvofen.mc.tlcp.model']/class[@name='TriggerLockCommand.ResponseData.PermanentUnlockActionDetails']"
			[global::Android.Runtime.Register ("net/selvofen/mc/tlcp/model/TriggerLockCommand$ResponseData$PermanentUnlockActionDetails", DoNotGenerateAcw=true)]
			public class PermanentUnlockActionDetails : global::Net.Selvofen.MC.Tlcp.Model.TriggerLockCommand.ResponseData.TriggerLockActionDetails {

				/// <summary>
				/// Subclass of TriggerLockActionDetails bound to the Java class
				/// ...$PermanentUnlockActionDetails; its class_ref hides the base class's handle.
				/// </summary>
				internal new static IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				/// <summary>
				/// Has its own lookup table, separate from the base class's, so its constructor and
				/// getter resolve on this Java class.
				/// </summary>
				static readonly JniPeerMembers _members = new XAPeerMembers ("net/selvofen/mc/tlcp/model/TriggerLockCommand$ResponseData$PermanentUnlockActionDetails", typeof (global::Net.Selvofen.MC.Tlcp.Model.TriggerLockCommand.ResponseData.PermanentUnlockActionDetails));
				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get { return _members; }
				}

				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				protected override IntPtr ThresholdClass {
					get { return class_ref; }
				}

				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				protected override global::System.Type ThresholdType {
					get { return typeof (global::Net.Selvofen.MC.Tlcp.Model.TriggerLockCommand.ResponseData.PermanentUnlockActionDetails); }
				}

				/// <summary>
				/// Wraps an existing Java instance without creating a new one.
				/// </summary>
				protected PermanentUnlockActionDetails (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

				// Metadata.xml XPath constructor reference: path="/api/package[@name='net.selvofen.mc.tlcp.model']/class[@name='TriggerLockCommand.ResponseData.PermanentUnlockActionDetails']/constructor[@name='TriggerLockCommand.ResponseData.PermanentUnlockActionDetails' and count(parameter)=1 and parameter[1][@type='net.selvofen.mc.tlcp.model.TkDateTime']]"
				[Register (".ctor", "(Lnet/selvofen/mc/tlcp/model/TkDateTime;)V", "")]
				public unsafe PermanentUnlockActionDetails (global::Net.Selvofen.MC.Tlcp.Model.TkDateTime windowEndTimeUtcExcl) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
				{
					// Skips creation when a handle is already bound.
					if (Handle != IntPtr.Zero)
						return;

					try {
						// The single argument is the TkDateTime handle, or zero when
						// windowEndTimeUtcExcl is null. No temporary Java reference is created, so
						// the finally block only keeps the argument alive.
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue ((windowEndTimeUtcExcl == null) ? IntPtr.Zero : ((global::Java.Lang.Object) windowEndTimeUtcExcl).Handle);
						var __r = _members.InstanceMethods.StartCreateInstance ("(Lnet/selvofen/mc/tlcp/model/TkDateTime;)V", this.GetType (), __args);
						SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
						_members.InstanceMethods.FinishCreateInstance ("(Lnet/selvofen/mc/tlcp/model/TkDateTime;)V", this, __args);
					} finally {
						GC.KeepAlive (windowEndTimeUtcExcl);
					}
				}

				/// <summary>
				/// Cached callback delegate for getWindowEndTimeUtcExcl.
				/// </summary>
				static Delegate cb_getWindowEndTimeUtcExcl;
	#pragma warning disable 0169
				/// <summary>
				/// Registered so Java can reach a managed override of WindowEndTimeUtcExcl.
				/// </summary>
				static Delegate GetGetWindowEndTimeUtcExclHandler ()
				{
					if (cb_getWindowEndTimeUtcExcl == null)
						cb_getWindowEndTimeUtcExcl = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetWindowEndTimeUtcExcl);
					return cb_getWindowEndTimeUtcExcl;
				}

				/// <summary>
				/// Returns the override's TkDateTime to Java as a local JNI handle.
				/// </summary>
				static IntPtr n_GetWindowEndTimeUtcExcl (IntPtr jnienv, IntPtr native__this)
				{
					global::Net.Selvofen.MC.Tlcp.Model.TriggerLockCommand.ResponseData.PermanentUnlockActionDetails __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Tlcp.Model.TriggerLockCommand.ResponseData.PermanentUnlockActionDetails> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
					return JNIEnv.ToLocalJniHandle (__this.WindowEndTimeUtcExcl);
				}
	#pragma warning restore 0169

				// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.tlcp.model']/class[@name='TriggerLockCommand.ResponseData.PermanentUnlockActionDetails']/method[@name='getWindowEndTimeUtcExcl' and count(parameter)=0]"
				public virtual unsafe global::Net.Selvofen.MC.Tlcp.Model.TkDateTime? WindowEndTimeUtcExcl {
					// Virtual JNI call that returns the TkDateTime wrapper, or null.
					[Register ("getWindowEndTimeUtcExcl", "()Lnet/selvofen/mc/tlcp/model/TkDateTime;", "GetGetWindowEndTimeUtcExclHandler")]
					get {
						const string __id = "getWindowEndTimeUtcExcl.()Lnet/selvofen/mc/tlcp/model/TkDateTime;";
						try {
							var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
							return global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Tlcp.Model.TkDateTime> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
						} finally {
						}
					}
				}

			}

			// Metadata.xml XPath class reference: path="/api/package[@name='net.selvofen.mc.tlcp.model']/class[@name='TriggerLockCommand.ResponseData.TemporaryUnlockActionDetails']"
			[global::Android.Runtime.Register ("net/selvofen/mc/tlcp/model/TriggerLockCommand$ResponseData$TemporaryUnlockActionDetails", DoNotGenerateAcw=true)]
			public class TemporaryUnlockActionDetails : global::Net.Selvofen.MC.Tlcp.Model.TriggerLockCommand.ResponseData.TriggerLockActionDetails {

				/// <summary>
				/// Subclass of TriggerLockActionDetails bound to ...$TemporaryUnlockActionDetails;
				/// it holds a duration as a Java int.
				/// </summary>
				internal new static IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				/// <summary>
				/// Has its own lookup table, separate from the base class's.
				/// </summary>
				static readonly JniPeerMembers _members = new XAPeerMembers ("net/selvofen/mc/tlcp/model/TriggerLockCommand$ResponseData$TemporaryUnlockActionDetails", typeof (global::Net.Selvofen.MC.Tlcp.Model.TriggerLockCommand.ResponseData.TemporaryUnlockActionDetails));
				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get { return _members; }
				}

				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				protected override IntPtr ThresholdClass {
					get { return class_ref; }
				}

				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				protected override global::System.Type ThresholdType {
					get { return typeof (global::Net.Selvofen.MC.Tlcp.Model.TriggerLockCommand.ResponseData.TemporaryUnlockActionDetails); }
				}

				/// <summary>
				/// Wraps an existing Java instance without creating a new one.
				/// </summary>
				protected TemporaryUnlockActionDetails (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

				// Metadata.xml XPath constructor reference: path="/api/package[@name='net.selvofen.mc.tlcp.model']/class[@name='TriggerLockCommand.ResponseData.TemporaryUnlockActionDetails']/constructor[@name='TriggerLockCommand.ResponseData.TemporaryUnlockActionDetails' and count(parameter)=1 and parameter[1][@type='int']]"
				[Register (".ctor", "(I)V", "")]
				public unsafe TemporaryUnlockActionDetails (int durationSec) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
				{
					// Skips creation when a handle is already bound.
					if (Handle != IntPtr.Zero)
						return;

					// The int goes by value into the argument slot, so there is no Java reference
					// to free and no try/finally. For example, durationSec 300 reaches the Java
					// constructor as 300 under the signature "(I)V".
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (durationSec);
					var __r = _members.InstanceMethods.StartCreateInstance ("(I)V", this.GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(I)V", this, __args);
				}

				/// <summary>
				/// Cached callback delegate for getDurationSec; its Func returns int because a
				/// primitive needs no handle.
				/// </summary>
				static Delegate cb_getDurationSec;
	#pragma warning disable 0169
				static Delegate GetGetDurationSecHandler ()
				{
					if (cb_getDurationSec == null)
						cb_getDurationSec = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetDurationSec);
					return cb_getDurationSec;
				}

				/// <summary>
				/// Returns the override's DurationSec straight to Java as a jint.
				/// </summary>
				static int n_GetDurationSec (IntPtr jnienv, IntPtr native__this)
				{
					global::Net.Selvofen.MC.Tlcp.Model.TriggerLockCommand.ResponseData.TemporaryUnlockActionDetails __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Tlcp.Model.TriggerLockCommand.ResponseData.TemporaryUnlockActionDetails> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
					return __this.DurationSec;
				}
	#pragma warning restore 0169

				// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.tlcp.model']/class[@name='TriggerLockCommand.ResponseData.TemporaryUnlockActionDetails']/method[@name='getDurationSec' and count(parameter)=0]"
				public virtual unsafe int DurationSec {
					// InvokeVirtualInt32Method returns the Java int directly, with no wrapper and
					// no reference cleanup.
					[Register ("getDurationSec", "()I", "GetGetDurationSecHandler")]
					get {
						const string __id = "getDurationSec.()I";
						try {
							return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
						} finally {
						}
					}
				}

			}

			// Metadata.xml XPath class reference: path="/api/package[@name='net.selvofen.mc.tlcp.model']/class[@name='TriggerLockCommand.ResponseData.TriggerLockActionDetails']"
			[global::Android.Runtime.Register ("net/selvofen/mc/tlcp/model/TriggerLockCommand$ResponseData$TriggerLockActionDetails", DoNotGenerateAcw=true)]
			public class TriggerLockActionDetails : global::Java.Lang.Object {

				/// <summary>
				/// Base of the two action-detail types, and the declared type of
				/// ResponseData.ActionDetails and of the matching constructor parameter.
				/// </summary>
				internal new static IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				/// <summary>
				/// Lookup table for the base details class.
				/// </summary>
				static readonly JniPeerMembers _members = new XAPeerMembers ("net/selvofen/mc/tlcp/model/TriggerLockCommand$ResponseData$TriggerLockActionDetails", typeof (global::Net.Selvofen.MC.Tlcp.Model.TriggerLockCommand.ResponseData.TriggerLockActionDetails));
				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get { return _members; }
				}

				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				protected override IntPtr ThresholdClass {
					get { return class_ref; }
				}

				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				protected override global::System.Type ThresholdType {
					get { return typeof (global::Net.Selvofen.MC.Tlcp.Model.TriggerLockCommand.ResponseData.TriggerLockActionDetails); }
				}

				/// <summary>
				/// Wraps an existing Java instance, such as one that ActionDetails returns.
				/// </summary>
				protected TriggerLockActionDetails (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

				// Metadata.xml XPath constructor reference: path="/api/package[@name='net.selvofen.mc.tlcp.model']/class[@name='TriggerLockCommand.ResponseData.TriggerLockActionDetails']/constructor[@name='TriggerLockCommand.ResponseData.TriggerLockActionDetails' and count(parameter)=0]"
				[Register (".ctor", "()V", "")]
				public unsafe TriggerLockActionDetails () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
				{
					// Skips creation when a handle is already bound. Otherwise it creates the Java
					// object with the no-argument "()V" constructor, passing null for the empty
					// argument list.
					if (Handle != IntPtr.Zero)
						return;

					var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
				}

			}

		}
	}

	/// <summary>
	/// Concrete wrapper for the abstract TriggerLockCommand, so a Java instance of it can get a
	/// managed peer. It adds no members, and because it does not override ThresholdClass it reports
	/// TriggerLockCommand's class handle.
	/// </summary>
	[global::Android.Runtime.Register ("net/selvofen/mc/tlcp/model/TriggerLockCommand", DoNotGenerateAcw=true)]
	internal class TriggerLockCommandInvoker : TriggerLockCommand {

		public TriggerLockCommandInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Keyed to the same Java class as TriggerLockCommand, but registered under the invoker's
		/// managed type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/selvofen/mc/tlcp/model/TriggerLockCommand", typeof (TriggerLockCommandInvoker));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the invoker as the managed type, while its JNI class stays TriggerLockCommand's.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return typeof (TriggerLockCommandInvoker); }
		}

	}
}
