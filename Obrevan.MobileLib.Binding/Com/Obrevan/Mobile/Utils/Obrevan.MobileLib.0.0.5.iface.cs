/*
 * Binds three generic Java callback interfaces that take zero, one and two arguments. Java erases
 * their type parameters, so each Invoke takes Java.Lang.Object for every argument.
 * JavaTypeParameters keeps the original parameter list, including TException extends
 * java.lang.Exception, as binding metadata.
 */
using System;
using Android.Runtime;

namespace Com.Obrevan.Mobile.Utils {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.obrevan.mobile.utils']/interface[@name='Action']"
	[Register ("com/obrevan/mobile/utils/Action", "", "Com.Obrevan.Mobile.Utils.IActionInvoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] {"TException extends java.lang.Exception"})]
	public partial interface IAction : global::Android.Runtime.IJavaObject {

		// The ()V signature means no arguments and a void return. C# has no throws clause, so the
		// TException type parameter has no counterpart on this signature.
		[Register ("invoke", "()V", "GetInvokeHandler:Com.Obrevan.Mobile.Utils.IActionInvoker, Obrevan.MobileLib.Binding")]
		void Invoke ();
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.obrevan.mobile.utils']/interface[@name='Action1']"
	[Register ("com/obrevan/mobile/utils/Action1", "", "Com.Obrevan.Mobile.Utils.IAction1Invoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] {"TArg1", "TException extends java.lang.Exception"})]
	public partial interface IAction1 : global::Android.Runtime.IJavaObject {

		// The argument must be a Java.Lang.Object because TArg1 erases to java.lang.Object in the
		// (Ljava/lang/Object;)V signature. Implementers cast arg1 to the type they expect.
		[Register ("invoke", "(Ljava/lang/Object;)V", "GetInvoke_Ljava_lang_Object_Handler:Com.Obrevan.Mobile.Utils.IAction1Invoker, Obrevan.MobileLib.Binding")]
		void Invoke (global::Java.Lang.Object arg1);
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.obrevan.mobile.utils']/interface[@name='Action2']"
	[Register ("com/obrevan/mobile/utils/Action2", "", "Com.Obrevan.Mobile.Utils.IAction2Invoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] {"TArg1", "TArg2", "TException extends java.lang.Exception"})]
	public partial interface IAction2 : global::Android.Runtime.IJavaObject {

		// Both TArg1 and TArg2 are erased the same way as in IAction1. The arguments keep the JNI
		// order, arg1 then arg2.
		[Register ("invoke", "(Ljava/lang/Object;Ljava/lang/Object;)V", "GetInvoke_Ljava_lang_Object_Ljava_lang_Object_Handler:Com.Obrevan.Mobile.Utils.IAction2Invoker, Obrevan.MobileLib.Binding")]
		void Invoke (global::Java.Lang.Object arg1, global::Java.Lang.Object arg2);
	}

}
