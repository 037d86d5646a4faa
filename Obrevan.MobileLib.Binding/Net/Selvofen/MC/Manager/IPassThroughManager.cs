/*
 * Binds a Java interface for handing a list of pass-through records, together with two strings, to
 * a Java-side implementation.
 */
using System;
using System.Collections.Generic;
using Net.Selvofen.MC.Tlcp.Model;

namespace Net.Selvofen.MC.Manager
{
	[global::Android.Runtime.Register("net/selvofen/mc/manager/PassThroughManager", "", "Net.Selvofen.MC.Manager.IPassThroughManagerInvoker")]
	public interface IPassThroughManager : global::Android.Runtime.IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable
	{
		/// <summary>
		/// The JNI signature is (String, String, List)V, so the IList p2 is marshalled to a
		/// java.util.List and nothing is returned.
		/// </summary>
		[Android.Runtime.Register("processPassThroughRecords", "(Ljava/lang/String;Ljava/lang/String;Ljava/util/List;)V", "GetProcessPassThroughRecords_Ljava_lang_String_Ljava_lang_String_Ljava_util_List_Handler:Net.Selvofen.MC.Manager.IPassThroughManagerInvoker, Obrevan.MobileLib.Binding")]
		void ProcessPassThroughRecords(string p0, string p1, global::System.Collections.Generic.IList<global::Net.Selvofen.MC.Tlcp.Model.PassThroughRecord> p2);
	}
}
