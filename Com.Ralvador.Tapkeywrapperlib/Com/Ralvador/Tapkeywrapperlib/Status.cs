/*
 * Exposes a Java class of integer result codes as a .NET object that carries one code and one
 * message. The constants fall into ranges by hundreds: 0 for success, 100, 200–201, 300–305, 400,
 * 500, 600–609 and 700–708. The Code and Message properties do not store values in .NET; each read
 * or write goes through JNI to the Java object's fields. Every JNI lookup goes through the single
 * static _members table, which is keyed by the class's JNI name. A Status built from C# creates
 * its Java object with the (int, String) constructor, while the protected handle constructor wraps
 * a Java object that already exists.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Ralvador.Tapkeywrapperlib
{
	// Metadata.xml XPath class reference: path="package[@name='com.ralvador.tapkeywrapperlib']/class[@name='Status']"
	[global::Android.Runtime.Register("com/ralvador/tapkeywrapperlib/Status", DoNotGenerateAcw=true)]
	public class Status : global::Java.Lang.Object
	{
		// Metadata.xml XPath field reference: path="package[@name='com.ralvador.tapkeywrapperlib']/class[@name='Status']/field[@name='CHECK_APP_STATE_CLIENT_TOO_OLD']"
		[Register ("CHECK_APP_STATE_CLIENT_TOO_OLD")]
		public const int CheckAppStateClientTooOld = (int) 200;
		// Metadata.xml XPath field reference: path="package[@name='com.ralvador.tapkeywrapperlib']/class[@name='Status']/field[@name='CHECK_APP_STATE_CLIENT_UPDATE_SUGGESTED']"
		[Register ("CHECK_APP_STATE_CLIENT_UPDATE_SUGGESTED")]
		public const int CheckAppStateClientUpdateSuggested = (int) 201;
		// Metadata.xml XPath field reference: path="package[@name='com.ralvador.tapkeywrapperlib']/class[@name='Status']/field[@name='INIT_FAILURE']"
		[Register ("INIT_FAILURE")]
		public const int InitFailure = (int) 100;
		// Metadata.xml XPath field reference: path="package[@name='com.ralvador.tapkeywrapperlib']/class[@name='Status']/field[@name='LOCK_COMMANDRESULT_LOCK_COMMUNICATION_ERROR']"
		[Register ("LOCK_COMMANDRESULT_LOCK_COMMUNICATION_ERROR")]
		public const int LockCommandresultLockCommunicationError = (int) 606;
		// Metadata.xml XPath field reference: path="package[@name='com.ralvador.tapkeywrapperlib']/class[@name='Status']/field[@name='LOCK_COMMANDRESULT_LOCK_DATETIME_INVALID']"
		[Register ("LOCK_COMMANDRESULT_LOCK_DATETIME_INVALID")]
		public const int LockCommandresultLockDatetimeInvalid = (int) 604;
		// Metadata.xml XPath field reference: path="package[@name='com.ralvador.tapkeywrapperlib']/class[@name='Status']/field[@name='LOCK_COMMANDRESULT_LOCK_NOT_WORKING']"
		[Register ("LOCK_COMMANDRESULT_LOCK_NOT_WORKING")]
		public const int LockCommandresultLockNotWorking = (int) 602;
		// Metadata.xml XPath field reference: path="package[@name='com.ralvador.tapkeywrapperlib']/class[@name='Status']/field[@name='LOCK_COMMANDRESULT_LOCK_VERSION_TOO_OLD_OR_YOUNG']"
		[Register ("LOCK_COMMANDRESULT_LOCK_VERSION_TOO_OLD_OR_YOUNG")]
		public const int LockCommandresultLockVersionTooOldOrYoung = (int) 601;
		// Metadata.xml XPath field reference: path="package[@name='com.ralvador.tapkeywrapperlib']/class[@name='Status']/field[@name='LOCK_COMMANDRESULT_SERVER_COMMUNICATION_ERROR']"
		[Register ("LOCK_COMMANDRESULT_SERVER_COMMUNICATION_ERROR")]
		public const int LockCommandresultServerCommunicationError = (int) 603;
		// Metadata.xml XPath field reference: path="package[@name='com.ralvador.tapkeywrapperlib']/class[@name='Status']/field[@name='LOCK_COMMANDRESULT_TECHNICAL_ERROR']"
		[Register ("LOCK_COMMANDRESULT_TECHNICAL_ERROR")]
		public const int LockCommandresultTechnicalError = (int) 609;
		// Metadata.xml XPath field reference: path="package[@name='com.ralvador.tapkeywrapperlib']/class[@name='Status']/field[@name='LOCK_COMMANDRESULT_UNAUTHORIZED']"
		[Register ("LOCK_COMMANDRESULT_UNAUTHORIZED")]
		public const int LockCommandresultUnauthorized = (int) 605;
		// Metadata.xml XPath field reference: path="package[@name='com.ralvador.tapkeywrapperlib']/class[@name='Status']/field[@name='LOCK_COMMANDRESULT_UNKNOWN_TAG_TYPE']"
		[Register ("LOCK_COMMANDRESULT_UNKNOWN_TAG_TYPE")]
		public const int LockCommandresultUnknownTagType = (int) 607;
		// Metadata.xml XPath field reference: path="package[@name='com.ralvador.tapkeywrapperlib']/class[@name='Status']/field[@name='LOCK_COMMANDRESULT_USER_SPECIFIC_ERROR']"
		[Register ("LOCK_COMMANDRESULT_USER_SPECIFIC_ERROR")]
		public const int LockCommandresultUserSpecificError = (int) 608;
		// Metadata.xml XPath field reference: path="package[@name='com.ralvador.tapkeywrapperlib']/class[@name='Status']/field[@name='LOCK_COMMANDRESULT_WRONG_LOCK_MODE']"
		[Register ("LOCK_COMMANDRESULT_WRONG_LOCK_MODE")]
		public const int LockCommandresultWrongLockMode = (int) 600;
		// Metadata.xml XPath field reference: path="package[@name='com.ralvador.tapkeywrapperlib']/class[@name='Status']/field[@name='LOGIN_EMAIL_ALREADY_EXISTS']"
		[Register ("LOGIN_EMAIL_ALREADY_EXISTS")]
		public const int LoginEmailAlreadyExists = (int) 303;
		// Metadata.xml XPath field reference: path="package[@name='com.ralvador.tapkeywrapperlib']/class[@name='Status']/field[@name='LOGIN_ERROR']"
		[Register ("LOGIN_ERROR")]
		public const int LoginError = (int) 304;
		// Metadata.xml XPath field reference: path="package[@name='com.ralvador.tapkeywrapperlib']/class[@name='Status']/field[@name='LOGIN_GENERIC_ERROR']"
		[Register ("LOGIN_GENERIC_ERROR")]
		public const int LoginGenericError = (int) 305;
		// Metadata.xml XPath field reference: path="package[@name='com.ralvador.tapkeywrapperlib']/class[@name='Status']/field[@name='LOGIN_TOO_MANY_ATTEMPTS']"
		[Register ("LOGIN_TOO_MANY_ATTEMPTS")]
		public const int LoginTooManyAttempts = (int) 302;
		// Metadata.xml XPath field reference: path="package[@name='com.ralvador.tapkeywrapperlib']/class[@name='Status']/field[@name='LOGIN_USER_ALREADY_LOGGED_IN']"
		[Register ("LOGIN_USER_ALREADY_LOGGED_IN")]
		public const int LoginUserAlreadyLoggedIn = (int) 301;
		// Metadata.xml XPath field reference: path="package[@name='com.ralvador.tapkeywrapperlib']/class[@name='Status']/field[@name='LOGIN_VERIFICATION_FAILED']"
		[Register ("LOGIN_VERIFICATION_FAILED")]
		public const int LoginVerificationFailed = (int) 300;
		// Metadata.xml XPath field reference: path="package[@name='com.ralvador.tapkeywrapperlib']/class[@name='Status']/field[@name='SUCCESS']"
		[Register ("SUCCESS")]
		public const int Success = (int) 0;
		// Metadata.xml XPath field reference: path="package[@name='com.ralvador.tapkeywrapperlib']/class[@name='Status']/field[@name='TRIGGER_LOCK_ERROR']"
		[Register ("TRIGGER_LOCK_ERROR")]
		public const int TriggerLockError = (int) 400;
		// Metadata.xml XPath field reference: path="package[@name='com.ralvador.tapkeywrapperlib']/class[@name='Status']/field[@name='UPGRADE_FIRMWARE_ERROR']"
		[Register ("UPGRADE_FIRMWARE_ERROR")]
		public const int UpgradeFirmwareError = (int) 500;
		// Metadata.xml XPath field reference: path="package[@name='com.ralvador.tapkeywrapperlib']/class[@name='Status']/field[@name='USER_COMMANDRESULT_BINDING_ERROR']"
		[Register ("USER_COMMANDRESULT_BINDING_ERROR")]
		public const int UserCommandresultBindingError = (int) 703;
		// Metadata.xml XPath field reference: path="package[@name='com.ralvador.tapkeywrapperlib']/class[@name='Status']/field[@name='USER_COMMANDRESULT_LOCK_DATETIME_INVALID']"
		[Register ("USER_COMMANDRESULT_LOCK_DATETIME_INVALID")]
		public const int UserCommandresultLockDatetimeInvalid = (int) 708;
		// Metadata.xml XPath field reference: path="package[@name='com.ralvador.tapkeywrapperlib']/class[@name='Status']/field[@name='USER_COMMANDRESULT_LOCK_NOT_FULLY_ASSEMBLED']"
		[Register ("USER_COMMANDRESULT_LOCK_NOT_FULLY_ASSEMBLED")]
		public const int UserCommandresultLockNotFullyAssembled = (int) 705;
		// Metadata.xml XPath field reference: path="package[@name='com.ralvador.tapkeywrapperlib']/class[@name='Status']/field[@name='USER_COMMANDRESULT_NFC_COMMUNICATION_ERROR']"
		[Register ("USER_COMMANDRESULT_NFC_COMMUNICATION_ERROR")]
		public const int UserCommandresultNfcCommunicationError = (int) 702;
		// Metadata.xml XPath field reference: path="package[@name='com.ralvador.tapkeywrapperlib']/class[@name='Status']/field[@name='USER_COMMANDRESULT_REAUTHENTICATION_REQUIRED']"
		[Register ("USER_COMMANDRESULT_REAUTHENTICATION_REQUIRED")]
		public const int UserCommandresultReauthenticationRequired = (int) 707;
		// Metadata.xml XPath field reference: path="package[@name='com.ralvador.tapkeywrapperlib']/class[@name='Status']/field[@name='USER_COMMANDRESULT_SERVER_COMMUNICATION_ERROR']"
		[Register ("USER_COMMANDRESULT_SERVER_COMMUNICATION_ERROR")]
		public const int UserCommandresultServerCommunicationError = (int) 701;
		// Metadata.xml XPath field reference: path="package[@name='com.ralvador.tapkeywrapperlib']/class[@name='Status']/field[@name='USER_COMMANDRESULT_TECHNICAL_ERROR']"
		[Register ("USER_COMMANDRESULT_TECHNICAL_ERROR")]
		public const int UserCommandresultTechnicalError = (int) 706;
		// Metadata.xml XPath field reference: path="package[@name='com.ralvador.tapkeywrapperlib']/class[@name='Status']/field[@name='USER_COMMANDRESULT_UNAUTHORIZED']"
		[Register ("USER_COMMANDRESULT_UNAUTHORIZED")]
		public const int UserCommandresultUnauthorized = (int) 700;
		// Metadata.xml XPath field reference: path="package[@name='com.ralvador.tapkeywrapperlib']/class[@name='Status']/field[@name='USER_COMMANDRESULT_UNAUTHORIZED_AT_THIS_TIME']"
		[Register ("USER_COMMANDRESULT_UNAUTHORIZED_AT_THIS_TIME")]
		public const int UserCommandresultUnauthorizedAtThisTime = (int) 704;

		// Metadata.xml XPath field reference: path="package[@name='com.ralvador.tapkeywrapperlib']/class[@name='Status']/field[@name='code']"
		[Register ("code")]
		public int Code {
			// Each read fetches the Java int field again, with no managed cache, so a change made
			// on the Java side is seen here. For example, after new Status(606, "x") this returns
			// 606.
			get {
				// The id is the field name followed by its JNI type descriptor ("I" means int),
				// and it must match the Java field exactly for the lookup to succeed.
				const string __id = "code.I";
				return _members.InstanceFields.GetInt32Value (__id, this);
			}
			// Writes go straight to the Java field, so Java code that reads the same object sees
			// the new value at once.
			set {
				const string __id = "code.I";
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="package[@name='com.ralvador.tapkeywrapperlib']/class[@name='Status']/field[@name='message']"
		[Register ("message")]
		public string Message {
			// The value is copied out of Java on every read, so each call gives back a new .NET
			// string.
			get {
				// The descriptor "Ljava/lang/String;" tells JNI that the field holds a Java String
				// reference.
				const string __id = "message.Ljava/lang/String;";
				// GetObjectValue returns a local JNI reference. Passing TransferLocalRef lets
				// GetString convert it to a .NET string and release that reference, so repeated
				// reads do not pile up local references.
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue (__id, this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "message.Ljava/lang/String;";
				// Creates a Java String from the .NET value as a local reference, which must be
				// released by hand.
				var __v = JNIEnv.NewString (value);
				// The try/finally releases the temporary reference even when SetValue throws. The
				// Java field keeps its own reference to the string, so deleting the local one does
				// not clear the field.
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (__v));
				} finally {
					JNIEnv.DeleteLocalRef (__v);
				}
			}
		}

		/// <summary>
		/// One peer-members table is shared by every Status instance. It resolves fields and
		/// methods by name and signature against the Java class named here, and every property and
		/// constructor in this class depends on it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/ralvador/tapkeywrapperlib/Status", typeof (Status));
		/// <summary>
		/// Gives other code in the assembly the JNI class handle. The "new" modifier hides the base
		/// class member of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hidden from the debugger and from IntelliSense because it is plumbing for the binding,
		/// not API.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returning _members sends the base class's JNI calls to this Java type instead of to
			// java.lang.Object.
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
		/// which managed type this binding level stands for.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// This is paired with ThresholdClass. Both must describe the same class level, or the base
		/// class will see mismatched information.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object handle. The transfer argument decides whether this peer
		/// takes over the reference or makes its own, and the runtime uses this path when a Java
		/// Status arrives in managed code.
		/// </summary>
		protected Status (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="package[@name='com.ralvador.tapkeywrapperlib']/class[@name='Status']/constructor[@name='Status' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[Register (".ctor", "(ILjava/lang/String;)V", "")]
		public unsafe Status (int code, string message) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor was given IntPtr.Zero, so Handle is normally zero here. A
			// non-zero handle means a Java object is already attached, and making a second one
			// would orphan it, so the constructor returns early.
			if (Handle != IntPtr.Zero)
				return;

			// The message has to be a Java String before it can go into the argument array. It is
			// released in the finally block below.
			IntPtr native_message = JNIEnv.NewString (message);
			try {
				// The constructor is selected by this JNI signature: an int and a String,
				// returning void.
				const string __id = "(ILjava/lang/String;)V";
				// The two arguments go in a stack buffer, which is why the constructor is unsafe.
				// Their order must match the signature: index 0 is the int and index 1 is the
				// String.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (code);
				__args [1] = new JniArgumentValue (native_message);
				// Allocates the Java instance for this constructor signature. Passing GetType()
				// lets a managed subclass get its matching Java class rather than Status itself.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				// Adopts the new local reference as this peer's handle. This has to happen before
				// FinishCreateInstance, which runs the Java constructor on this object.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor with the same argument buffer, so the Java fields code
				// and message are set from the arguments.
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Frees the temporary String reference even if creation fails. Once constructed,
				// the Java object holds the message through its own field.
				JNIEnv.DeleteLocalRef (native_message);
			}
		}

	}
}
