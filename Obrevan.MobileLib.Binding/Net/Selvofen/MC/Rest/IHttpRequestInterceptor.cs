/*
 * Binds a Java hook that maps one HttpRequest to another; this is the type
 * IWebSocketFactory.WithInterceptor accepts.
 */
using System;
using Net.Selvofen.MC.Rest;

namespace Net.Selvofen.MC.Rest
{
	[global::Android.Runtime.Register("net/selvofen/mc/rest/HttpRequestInterceptor", "", "Net.Selvofen.MC.Rest.IHttpRequestInterceptorInvoker")]
	public interface IHttpRequestInterceptor : global::Android.Runtime.IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable
	{
		/// <summary>
		/// Whether the returned request is p0 itself or a new one is left to the implementation.
		/// </summary>
		[global::Android.Runtime.Register("intercept", "(Lnet/selvofen/mc/rest/HttpRequest;)Lnet/selvofen/mc/rest/HttpRequest;", "GetIntercept_Lnet_selvofen_mc_rest_HttpRequest_Handler:Net.Selvofen.MC.Rest.IHttpRequestInterceptorInvoker, Obrevan.MobileLib.Binding")]
		HttpRequest Intercept(HttpRequest p0);
	}
}
