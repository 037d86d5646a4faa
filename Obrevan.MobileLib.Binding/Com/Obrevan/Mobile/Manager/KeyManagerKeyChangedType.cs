/*
 * Binds the Java enum KeyManager$KeyChangedType as a sealed managed class. The three constants
 * Added, Removed and Updated are properties that read the matching Java static field each time
 * they are accessed. ValueOf and Values forward to the Java enum's static valueOf and values
 * methods, and every returned handle is converted to a managed wrapper through _members.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Obrevan.Mobile.Manager {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.obrevan.mobile.manager']/class[@name='KeyManager.KeyChangedType']"
	[Register ("com/obrevan/mobile/manager/KeyManager$KeyChangedType", DoNotGenerateAcw=true)]
	public sealed class KeyManagerKeyChangedType : global::Java.Lang.Enum {
		/// <summary>
		/// Every static field read and static method call in this class is resolved through these
		/// peer members.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/obrevan/mobile/manager/KeyManager$KeyChangedType", typeof (KeyManagerKeyChangedType));

		// Metadata.xml XPath field reference: path="/api/package[@name='com.obrevan.mobile.manager']/class[@name='KeyManager.KeyChangedType']/field[@name='Added']"
		[Register ("Added")]
		public static global::Com.Obrevan.Mobile.Manager.KeyManagerKeyChangedType? Added {
			get {
				// The id combines the field name with its type descriptor, and each read asks Java
				// for the static field again rather than keeping a copy.
				const string __id = "Added.Lcom/obrevan/mobile/manager/KeyManager$KeyChangedType;";
				return global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Manager.KeyManagerKeyChangedType> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.obrevan.mobile.manager']/class[@name='KeyManager.KeyChangedType']/field[@name='Removed']"
		[Register ("Removed")]
		public static global::Com.Obrevan.Mobile.Manager.KeyManagerKeyChangedType? Removed {
			get {
				// Same lookup as Added, for the Removed field.
				const string __id = "Removed.Lcom/obrevan/mobile/manager/KeyManager$KeyChangedType;";
				return global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Manager.KeyManagerKeyChangedType> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.obrevan.mobile.manager']/class[@name='KeyManager.KeyChangedType']/field[@name='Updated']"
		[Register ("Updated")]
		public static global::Com.Obrevan.Mobile.Manager.KeyManagerKeyChangedType? Updated {
			get {
				// Same lookup as Added, for the Updated field.
				const string __id = "Updated.Lcom/obrevan/mobile/manager/KeyManager$KeyChangedType;";
				return global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Manager.KeyManagerKeyChangedType> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// Class handle taken from the peer members and shared with ThresholdClass.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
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
		/// Only handles to existing Java constants are wrapped, and together with sealed this means
		/// managed code cannot add new values.
		/// </summary>
		internal KeyManagerKeyChangedType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.obrevan.mobile.manager']/class[@name='KeyManager.KeyChangedType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/obrevan/mobile/manager/KeyManager$KeyChangedType;", "")]
		public static unsafe global::Com.Obrevan.Mobile.Manager.KeyManagerKeyChangedType? ValueOf (string? name)
		{
			// The name is turned into a Java string local reference, which the finally block
			// releases.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// Java's valueOf needs an exact constant name, such as "Added", and rejects a name
				// that matches no constant.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/obrevan/mobile/manager/KeyManager$KeyChangedType;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Manager.KeyManagerKeyChangedType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.obrevan.mobile.manager']/class[@name='KeyManager.KeyChangedType']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/obrevan/mobile/manager/KeyManager$KeyChangedType;", "")]
		public static unsafe global::Com.Obrevan.Mobile.Manager.KeyManagerKeyChangedType?[] Values ()
		{
			// Java's values() returns a new array of the constants in declaration order.
			// JNIEnv.GetArray converts it to a managed array of wrappers and frees the array's
			// local reference.
			return (global::Com.Obrevan.Mobile.Manager.KeyManagerKeyChangedType?[])JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/obrevan/mobile/manager/KeyManager$KeyChangedType;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Obrevan.Mobile.Manager.KeyManagerKeyChangedType));
		}

	}
}
