/*
 * Binds a Java store whose one call turns a byte array into a SymmetricKey model object.
 */
using System;
using Net.Selvofen.MC.Model;

namespace Net.Selvofen.MC.Tlcp
{
	[global::Android.Runtime.Register("net/selvofen/mc/tlcp/CertificateStore", "", "Net.Selvofen.MC.Tlcp.ICertificateStoreInvoker")]
	public interface ICertificateStore : global::Android.Runtime.IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable
	{
		/// <summary>
		/// p0 crosses as a Java byte array, following the ([B) signature.
		/// </summary>
		[global::Android.Runtime.Register("readSymmetricKey", "([B)Lnet/selvofen/mc/model/SymmetricKey;", "GetReadSymmetricKey_arrayBHandler:Net.Selvofen.MC.Tlcp.ICertificateStoreInvoker, Obrevan.MobileLib.Binding")]
		SymmetricKey ReadSymmetricKey(byte[] p0);
	}
}
