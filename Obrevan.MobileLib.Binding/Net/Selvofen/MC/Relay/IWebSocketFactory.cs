/*
 * Binds a Java factory for IWebSocket instances. WithInterceptor returns an IWebSocketFactory, so
 * calls can be chained, for example factory.WithInterceptor(i).Create(request, listener, n), where
 * the listener receives the socket's events.
 */
using System;
using Net.Selvofen.MC.Rest;

namespace Net.Selvofen.MC.Relay
{
	[global::Android.Runtime.Register("net/selvofen/mc/relay/WebSocketFactory", "", "Net.Selvofen.MC.Relay.IWebSocketFactoryInvoker")]
	public interface IWebSocketFactory : global::Android.Runtime.IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable
	{
		/// <summary>
		/// p2 is a boxed java.lang.Integer rather than an int, so it may be null. The Java return
		/// type WebSocket surfaces here as IWebSocket.
		/// </summary>
		[global::Android.Runtime.Register("create", "(Lnet/selvofen/mc/rest/HttpRequest;Lnet/selvofen/mc/relay/WebSocket$Listener;Ljava/lang/Integer;)Lnet/selvofen/mc/relay/WebSocket;", "GetCreate_Lnet_selvofen_mc_rest_HttpRequest_Lnet_selvofen_mc_relay_WebSocket_Listener_Ljava_lang_Integer_Handler:Net.Selvofen.MC.Relay.IWebSocketFactoryInvoker, Obrevan.MobileLib.Binding")]
		IWebSocket Create(Net.Selvofen.MC.Rest.HttpRequest p0, global::Net.Selvofen.MC.Relay.IWebSocketListener p1, global::Java.Lang.Integer p2);

		[global::Android.Runtime.Register("withInterceptor", "(Lnet/selvofen/mc/rest/HttpRequestInterceptor;)Lnet/selvofen/mc/relay/WebSocketFactory;", "GetWithInterceptor_Lnet_selvofen_mc_rest_HttpRequestInterceptor_Handler:Net.Selvofen.MC.Relay.IWebSocketFactoryInvoker, Obrevan.MobileLib.Binding")]
		IWebSocketFactory WithInterceptor(Net.Selvofen.MC.Rest.IHttpRequestInterceptor p0);
	}
}
