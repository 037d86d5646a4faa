/*
 * Wraps a Java date utility so .NET code can call its static conversions between ISO 8601 text and
 * java.util Date or GregorianCalendar values. Each static method fills a JNI argument buffer and
 * invokes the Java method through the shared _members cache, using a "name.signature" key. It then
 * converts the returned reference into a managed string or peer. Argument peers are held with
 * GC.KeepAlive until the call returns, and a Java string created for an argument is deleted in a
 * finally block.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Selvofen.MC.Utils
{
	// Metadata.xml XPath class reference: path="/api/package[@name='net.selvofen.mc.utils']/class[@name='ISODateTimeFormatParser']"
	[global::Android.Runtime.Register ("net/selvofen/mc/utils/ISODateTimeFormatParser", DoNotGenerateAcw=true)]
	public sealed class ISODateTimeFormatParser : global::Java.Lang.Object {

		/// <summary>
		/// Raw JNI handle of the Java class, taken from the same cache the methods use.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base Java.Lang.Object this type's member cache, so its lookups resolve against
		/// this Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, reports this class's Java class handle and managed type to
		/// the base class.
		/// </summary>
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
		/// Wraps an existing Java reference instead of creating a new object; transfer decides
		/// whether this peer takes over that reference.
		/// </summary>
		internal ISODateTimeFormatParser (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// One cache per type, built from the JNI class name and managed type; static
		/// initialization makes it ready before any member here reads it.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("net/selvofen/mc/utils/ISODateTimeFormatParser", typeof (ISODateTimeFormatParser));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='net.selvofen.mc.utils']/class[@name='ISODateTimeFormatParser']/constructor[@name='ISODateTimeFormatParser' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ISODateTimeFormatParser () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If the base constructor already bound a Java object, no second one is created.
			if (Handle != IntPtr.Zero)
				return;

			// StartCreateInstance obtains the reference for the no-argument "()V" constructor,
			// SetHandle binds it to this peer, and FinishCreateInstance completes construction;
			// the handle must be set first so the last step targets this instance.
			var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// The JNI signature here and in __id selects which Java fromDate overload runs.
		/// </summary>
		[global::Android.Runtime.Register ("fromDate", "(Ljava/util/Date;)Ljava/lang/String;", "")]
		public static unsafe string FromDate (global::Java.Util.Date? date)
		{
			const string __id = "fromDate.(Ljava/util/Date;)Ljava/lang/String;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null date is sent as IntPtr.Zero, which Java receives as null.
				__args [0] = new JniArgumentValue ((object?) date == null ? IntPtr.Zero : ((global::Java.Lang.Object) date).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Converts the returned Java string to a .NET string and releases its local
				// reference.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Keeps the peer, and so its handle, alive until the Java call has finished.
				global::System.GC.KeepAlive (date);
			}
		}

		/// <summary>
		/// Same steps as the Date overload; only the argument's Java type differs.
		/// </summary>
		[global::Android.Runtime.Register ("fromDate", "(Ljava/util/GregorianCalendar;)Ljava/lang/String;", "")]
		public static unsafe string FromDate (global::Java.Util.GregorianCalendar? cal)
		{
			const string __id = "fromDate.(Ljava/util/GregorianCalendar;)Ljava/lang/String;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((object?) cal == null ? IntPtr.Zero : ((global::Java.Lang.Object) cal).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				global::System.GC.KeepAlive (cal);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.utils']/class[@name='ISODateTimeFormatParser']/method[@name='parseDateTime' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("parseDateTime", "(Ljava/lang/String;)Ljava/util/GregorianCalendar;", "")]
		public static unsafe global::Java.Util.GregorianCalendar? ParseDateTime (string? iso8601string)
		{
			const string __id = "parseDateTime.(Ljava/lang/String;)Ljava/util/GregorianCalendar;";
			// Creates a Java string local reference that this method owns and must delete.
			var native_iso8601string = global::Android.Runtime.JNIEnv.NewString (iso8601string);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_iso8601string);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Wraps the returned reference in a managed GregorianCalendar peer, taking over
				// the local reference.
				return global::Java.Lang.Object.GetObject<global::Java.Util.GregorianCalendar> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs on success and on exception, so the Java string is always released.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_iso8601string);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.utils']/class[@name='ISODateTimeFormatParser']/method[@name='toDate' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("toDate", "(Ljava/lang/String;)Ljava/util/Date;", "")]
		public static unsafe global::Java.Util.Date? ToDate (string? iso8601string)
		{
			// Same steps as ParseDateTime, but the Java method returns a java.util.Date.
			const string __id = "toDate.(Ljava/lang/String;)Ljava/util/Date;";
			var native_iso8601string = global::Android.Runtime.JNIEnv.NewString (iso8601string);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_iso8601string);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_iso8601string);
			}
		}
	}
}
