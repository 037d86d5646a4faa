using System;
using Android.Runtime;

namespace Com.Obrevan.Mobile.Manager {

	[Register ("com/obrevan/mobile/manager/CardManager", "", "Com.Obrevan.Mobile.Manager.ICardManagerInvoker")]
	public partial interface ICardManager : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable {
	}
}
