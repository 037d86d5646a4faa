/*
 * Abstract binding for a Java REST handler base class that leaves two steps to subclasses. One
 * step adds request-specific data to an HttpRequest.Builder, and the other turns a raw response
 * body into an object of a requested Java type. Both are registered with connectors, so when a
 * managed subclass overrides them, Java code that calls addSpecificRequestData or parseContent
 * runs the managed override.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Selvofen.MC.Rest {

	[global::Android.Runtime.Register ("net/selvofen/mc/rest/AbstractRestHandler", DoNotGenerateAcw=true)]
	public abstract class AbstractRestHandler : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/selvofen/mc/rest/AbstractRestHandler", typeof (AbstractRestHandler));

		internal static new IntPtr class_ref {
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

		protected AbstractRestHandler (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// The JNI signature (Lnet/selvofen/mc/rest/HttpRequest$Builder;Ljava/lang/Object;)V takes
		/// the nested Builder and an untyped Object and returns void, so the override hands nothing
		/// back to the caller.
		/// </summary>
		[Register ("addSpecificRequestData", "(Lnet/selvofen/mc/rest/HttpRequest$Builder;Ljava/lang/Object;)V", "GetAddSpecificRequestData_Lnet_selvofen_mc_rest_HttpRequest_Builder_Ljava_lang_Object_Handler")]
		protected abstract void AddSpecificRequestData (global::Net.Selvofen.MC.Rest.HttpRequest.Builder httpRequest, global::Java.Lang.Object data);

		/// <summary>
		/// The signature ([BLjava/lang/reflect/Type;)Ljava/lang/Object; takes a Java byte array,
		/// which arrives here as byte[], and a java.lang.reflect.Type. It returns a plain Object,
		/// so callers receive the parsed value untyped.
		/// </summary>
		[Register ("parseContent", "([BLjava/lang/reflect/Type;)Ljava/lang/Object;", "GetParseContent_arrayBLjava_lang_reflect_Type_Handler")]
		protected abstract global::Java.Lang.Object ParseContent (byte[] body, global::Java.Lang.Reflect.IType responseType);
	}
}
