/*
 * Binds a Java socket interface with three void calls: Connect and Disconnect take no arguments,
 * and Send passes one string. Incoming events reach the IWebSocketListener given to the factory,
 * not return values.
 */
using System;

namespace Net.Selvofen.MC.Relay
{
	/// <summary>
	/// The third Register argument names the invoker type that wraps Java objects implementing this
	/// interface.
	/// </summary>
	[global::Android.Runtime.Register("net/selvofen/mc/relay/WebSocket", "", "Net.Selvofen.MC.Relay.IWebSocketInvoker")]
	public interface IWebSocket : global::Android.Runtime.IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable
	{
		[global::Android.Runtime.Register("connect", "()V", "GetConnectHandler:Net.Selvofen.MC.Relay.IWebSocketInvoker, Obrevan.MobileLib.Binding")]
		void Connect();

		[global::Android.Runtime.Register("disconnect", "()V", "GetDisconnectHandler:Net.Selvofen.MC.Relay.IWebSocketInvoker, Obrevan.MobileLib.Binding")]
		void Disconnect();

		[global::Android.Runtime.Register("send", "(Ljava/lang/String;)V", "GetSend_Ljava_lang_String_Handler:Net.Selvofen.MC.Relay.IWebSocketInvoker, Obrevan.MobileLib.Binding")]
		void Send(string p0);
	}
}
