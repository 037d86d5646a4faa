/*
 * Exposes the Java enum ValidityError to C#. Each named constant is a static property that fetches
 * the matching Java static field through _members and wraps it. Values and ValueOf forward to the
 * Java enum's static methods of the same names. Nothing is cached here, so every access crosses
 * into Java. Instances come only from wrapping existing Java objects, since the one constructor is
 * internal and takes a JNI reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Selvofen.MC.Model
{
	// Metadata.xml XPath class reference: path="/api/package[@name='net.selvofen.mc.model']/class[@name='ValidityError']"
	[global::Android.Runtime.Register ("net/selvofen/mc/model/ValidityError", DoNotGenerateAcw=true)]
	public sealed class ValidityError : global::Java.Lang.Enum {


		// Metadata.xml XPath field reference: path="/api/package[@name='net.selvofen.mc.model']/class[@name='ValidityError']/field[@name='CardProtocolError']"
		[Register ("CardProtocolError")]
		public static global::Net.Selvofen.MC.Model.ValidityError CardProtocolError {
			// The field id is the Java field name, a dot, then the JNI type descriptor of
			// ValidityError. If the Java field is renamed, the lookup fails at first access rather
			// than at build time.
			get {
				return global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.ValidityError> (_members.StaticFields.GetObjectValue ("CardProtocolError.Lnet/selvofen/mc/model/ValidityError;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.selvofen.mc.model']/class[@name='ValidityError']/field[@name='ConcurrencyError']"
		[Register ("ConcurrencyError")]
		public static global::Net.Selvofen.MC.Model.ValidityError ConcurrencyError {
			// The static field is read afresh on every access; hold the result in a local when it
			// is needed repeatedly.
			get {
				return global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.ValidityError> (_members.StaticFields.GetObjectValue ("ConcurrencyError.Lnet/selvofen/mc/model/ValidityError;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.selvofen.mc.model']/class[@name='ValidityError']/field[@name='DifferentDevice']"
		[Register ("DifferentDevice")]
		public static global::Net.Selvofen.MC.Model.ValidityError DifferentDevice {
			// TransferLocalRef hands the local reference returned by GetObjectValue to the
			// wrapper, which takes it over; the caller must not delete it.
			get {
				return global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.ValidityError> (_members.StaticFields.GetObjectValue ("DifferentDevice.Lnet/selvofen/mc/model/ValidityError;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.selvofen.mc.model']/class[@name='ValidityError']/field[@name='Forbidden']"
		[Register ("Forbidden")]
		public static global::Net.Selvofen.MC.Model.ValidityError Forbidden {
			// Like every constant here, this one is looked up by its exact, case-sensitive Java
			// name.
			get {
				return global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.ValidityError> (_members.StaticFields.GetObjectValue ("Forbidden.Lnet/selvofen/mc/model/ValidityError;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.selvofen.mc.model']/class[@name='ValidityError']/field[@name='Generic']"
		[Register ("Generic")]
		public static global::Net.Selvofen.MC.Model.ValidityError Generic {
			// The property names match the Java field names one to one, which is also the string
			// ValueOf expects for each.
			get {
				return global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.ValidityError> (_members.StaticFields.GetObjectValue ("Generic.Lnet/selvofen/mc/model/ValidityError;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.selvofen.mc.model']/class[@name='ValidityError']/field[@name='IllegalCardState']"
		[Register ("IllegalCardState")]
		public static global::Net.Selvofen.MC.Model.ValidityError IllegalCardState {
			// Reads the static field IllegalCardState from the Java enum class each time it is
			// called.
			get {
				return global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.ValidityError> (_members.StaticFields.GetObjectValue ("IllegalCardState.Lnet/selvofen/mc/model/ValidityError;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.selvofen.mc.model']/class[@name='ValidityError']/field[@name='IllegalLockState']"
		[Register ("IllegalLockState")]
		public static global::Net.Selvofen.MC.Model.ValidityError IllegalLockState {
			// Listed alphabetically here; that order says nothing about the constant's ordinal in
			// Java.
			get {
				return global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.ValidityError> (_members.StaticFields.GetObjectValue ("IllegalLockState.Lnet/selvofen/mc/model/ValidityError;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.selvofen.mc.model']/class[@name='ValidityError']/field[@name='LockBound']"
		[Register ("LockBound")]
		public static global::Net.Selvofen.MC.Model.ValidityError LockBound {
			// Same field read as the other constants, through the shared _members table.
			get {
				return global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.ValidityError> (_members.StaticFields.GetObjectValue ("LockBound.Lnet/selvofen/mc/model/ValidityError;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.selvofen.mc.model']/class[@name='ValidityError']/field[@name='LockCommunicationError']"
		[Register ("LockCommunicationError")]
		public static global::Net.Selvofen.MC.Model.ValidityError LockCommunicationError {
			// Each access goes through JNI, so it must run on a thread attached to the Java VM, as
			// with all members here.
			get {
				return global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.ValidityError> (_members.StaticFields.GetObjectValue ("LockCommunicationError.Lnet/selvofen/mc/model/ValidityError;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.selvofen.mc.model']/class[@name='ValidityError']/field[@name='LockFwTooOld']"
		[Register ("LockFwTooOld")]
		public static global::Net.Selvofen.MC.Model.ValidityError LockFwTooOld {
			// The name stays as in Java, LockFwTooOld, since the field id string must match it.
			get {
				return global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.ValidityError> (_members.StaticFields.GetObjectValue ("LockFwTooOld.Lnet/selvofen/mc/model/ValidityError;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.selvofen.mc.model']/class[@name='ValidityError']/field[@name='LockProtocolError']"
		[Register ("LockProtocolError")]
		public static global::Net.Selvofen.MC.Model.ValidityError LockProtocolError {
			// Fetched and wrapped on demand like the other constants, with no local cache.
			get {
				return global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.ValidityError> (_members.StaticFields.GetObjectValue ("LockProtocolError.Lnet/selvofen/mc/model/ValidityError;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.selvofen.mc.model']/class[@name='ValidityError']/field[@name='NetworkRelatedError']"
		[Register ("NetworkRelatedError")]
		public static global::Net.Selvofen.MC.Model.ValidityError NetworkRelatedError {
			// One of the values a Java method returning ValidityError may hand back; compare
			// against these properties by value.
			get {
				return global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.ValidityError> (_members.StaticFields.GetObjectValue ("NetworkRelatedError.Lnet/selvofen/mc/model/ValidityError;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.selvofen.mc.model']/class[@name='ValidityError']/field[@name='NfcTransportError']"
		[Register ("NfcTransportError")]
		public static global::Net.Selvofen.MC.Model.ValidityError NfcTransportError {
			get {
				return global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.ValidityError> (_members.StaticFields.GetObjectValue ("NfcTransportError.Lnet/selvofen/mc/model/ValidityError;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.selvofen.mc.model']/class[@name='ValidityError']/field[@name='Ok']"
		[Register ("Ok")]
		public static global::Net.Selvofen.MC.Model.ValidityError Ok {
			get {
				// Ok is fetched the same way as the error constants; nothing in this class treats
				// it specially.
				return global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.ValidityError> (_members.StaticFields.GetObjectValue ("Ok.Lnet/selvofen/mc/model/ValidityError;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.selvofen.mc.model']/class[@name='ValidityError']/field[@name='RecoverableCardProtocolError']"
		[Register ("RecoverableCardProtocolError")]
		public static global::Net.Selvofen.MC.Model.ValidityError RecoverableCardProtocolError {
			get {
				// The field id embeds the full JNI descriptor, so the type name in the string must
				// stay in step with the package path.
				return global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.ValidityError> (_members.StaticFields.GetObjectValue ("RecoverableCardProtocolError.Lnet/selvofen/mc/model/ValidityError;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.selvofen.mc.model']/class[@name='ValidityError']/field[@name='ServerSideError']"
		[Register ("ServerSideError")]
		public static global::Net.Selvofen.MC.Model.ValidityError ServerSideError {
			get {
				// Like the others, the wrapper takes ownership of the local reference it receives.
				return global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.ValidityError> (_members.StaticFields.GetObjectValue ("ServerSideError.Lnet/selvofen/mc/model/ValidityError;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.selvofen.mc.model']/class[@name='ValidityError']/field[@name='SessionBroken']"
		[Register ("SessionBroken")]
		public static global::Net.Selvofen.MC.Model.ValidityError SessionBroken {
			get {
				// Static field read by name and descriptor; no instance is needed.
				return global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.ValidityError> (_members.StaticFields.GetObjectValue ("SessionBroken.Lnet/selvofen/mc/model/ValidityError;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.selvofen.mc.model']/class[@name='ValidityError']/field[@name='TransportProtocolError']"
		[Register ("TransportProtocolError")]
		public static global::Net.Selvofen.MC.Model.ValidityError TransportProtocolError {
			get {
				// Looked up through StaticFields on each call; a missing field fails only when
				// this getter runs.
				return global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.ValidityError> (_members.StaticFields.GetObjectValue ("TransportProtocolError.Lnet/selvofen/mc/model/ValidityError;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.selvofen.mc.model']/class[@name='ValidityError']/field[@name='UnexpectedLockResponseError']"
		[Register ("UnexpectedLockResponseError")]
		public static global::Net.Selvofen.MC.Model.ValidityError UnexpectedLockResponseError {
			get {
				// Read from Java on demand like every constant in this class.
				return global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.ValidityError> (_members.StaticFields.GetObjectValue ("UnexpectedLockResponseError.Lnet/selvofen/mc/model/ValidityError;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.selvofen.mc.model']/class[@name='ValidityError']/field[@name='UnknownCard']"
		[Register ("UnknownCard")]
		public static global::Net.Selvofen.MC.Model.ValidityError UnknownCard {
			get {
				// Uses the same GetObject wrap with TransferLocalRef as the rest.
				return global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.ValidityError> (_members.StaticFields.GetObjectValue ("UnknownCard.Lnet/selvofen/mc/model/ValidityError;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.selvofen.mc.model']/class[@name='ValidityError']/field[@name='WrongLockMode']"
		[Register ("WrongLockMode")]
		public static global::Net.Selvofen.MC.Model.ValidityError WrongLockMode {
			get {
				// Last constant listed; Values() returns all Java constants, including any not
				// exposed as properties here.
				return global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.ValidityError> (_members.StaticFields.GetObjectValue ("WrongLockMode.Lnet/selvofen/mc/model/ValidityError;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// JNI handle of the Java enum class from _members; it hides the base Enum's class_ref so
		/// lookups use this class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns this class's _members, so shared base-class code resolves ids against the
		/// ValidityError class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Java class handle the runtime pairs with ThresholdType when dispatching calls on these
		/// instances.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type that goes with ThresholdClass; both come from the same _members.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Internal, so outside code can't create new constants; wrappers exist only around Java
		/// enum objects.
		/// </summary>
		internal ValidityError (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.model']/class[@name='ValidityError']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lnet/selvofen/mc/model/ValidityError;", "")]
		public static unsafe global::Net.Selvofen.MC.Model.ValidityError ValueOf (string name)
		{
			// NewString makes a Java string local reference, which the finally block deletes even
			// if valueOf throws.
			IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// Static call to Java valueOf. The name must match a constant exactly, e.g. "Ok";
				// an unknown name makes the Java method throw.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lnet/selvofen/mc/model/ValidityError;", __args);
				return global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.ValidityError> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.model']/class[@name='ValidityError']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lnet/selvofen/mc/model/ValidityError;", "")]
		public static unsafe global::Net.Selvofen.MC.Model.ValidityError[] Values ()
		{
			// Java values() returns its constants in declaration order, in a new array on each
			// call.
			const string __id = "values.()[Lnet/selvofen/mc/model/ValidityError;";
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// The Java array becomes a managed array of wrappers, and its local reference is
				// released.
				return (global::Net.Selvofen.MC.Model.ValidityError[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Net.Selvofen.MC.Model.ValidityError));
			} finally {
			}
		}

		/// <summary>
		/// Method and field table for the Java enum class; every field and method id in this class
		/// resolves through it.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("net/selvofen/mc/model/ValidityError", typeof (ValidityError));
	}
}
