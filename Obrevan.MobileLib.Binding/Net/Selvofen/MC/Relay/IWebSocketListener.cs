/*
 * Binds the Java callback interface nested as WebSocket$Listener, which IWebSocketFactory.Create
 * takes as p1. A C# implementation receives connect, disconnect, error and message events from the
 * Java side.
 */
using System;
using Net.Selvofen.MC.Model;

namespace Net.Selvofen.MC.Relay
{
	[global::Android.Runtime.Register("net/selvofen/mc/relay/WebSocket$Listener", "", "Net.Selvofen.MC.Relay.IWebSocketListenerInvoker")]
	public interface IWebSocketListener : global::Android.Runtime.IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable
	{
		[global::Android.Runtime.Register("onConnect", "()V", "GetOnConnectHandler:Net.Selvofen.MC.Relay.IWebSocketListenerInvoker, Obrevan.MobileLib.Binding")]
		void OnConnect();

		/// <summary>
		/// p0 arrives as a primitive Java int and p1 as a string; what the pair means is set by the
		/// Java caller.
		/// </summary>
		[global::Android.Runtime.Register("onDisconnect", "(ILjava/lang/String;)V", "GetOnDisconnect_ILjava_lang_String_Handler:Net.Selvofen.MC.Relay.IWebSocketListenerInvoker, Obrevan.MobileLib.Binding")]
		void OnDisconnect(int p0, string p1);

		/// <summary>
		/// Errors arrive as a ValidityError model object, not as an exception.
		/// </summary>
		[global::Android.Runtime.Register("onError", "(Lnet/selvofen/mc/model/ValidityError;)V", "GetOnError_Lnet_selvofen_mc_model_ValidityError_Handler:Net.Selvofen.MC.Relay.IWebSocketListenerInvoker, Obrevan.MobileLib.Binding")]
		void OnError(global::Net.Selvofen.MC.Model.ValidityError p0);

		[global::Android.Runtime.Register("onMessage", "(Ljava/lang/String;)V", "GetOnMessage_Ljava_lang_String_Handler:Net.Selvofen.MC.Relay.IWebSocketListenerInvoker, Obrevan.MobileLib.Binding")]
		void OnMessage(string p0);
	}
}
