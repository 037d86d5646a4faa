// Stand-in of the Android host for this machine: a context (the application, an activity or a
// service); StartActivity, StartService and BindService hand the intent to the host
// (Android.App/AndroidSystem.cs); system services are the host's one instance of each.
using System;
using Android.App;
using Android.Runtime;

namespace Android.Content
{
	[Register ("android/content/Context", DoNotGenerateAcw = true)]
	public abstract class Context : Java.Lang.Object
	{
		public const string AlarmService = "alarm";
		public const string NotificationService = "notification";
		public const string ConnectivityService = "connectivity";
		public const string BluetoothService = "bluetooth";
		public const string LocationService = "location";

		protected Context ()
		{
		}

		protected Context (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public virtual Context ApplicationContext => Application.Context;

		public virtual string PackageName => "com.ralvador.app";

		public virtual Android.Content.Res.Resources Resources => Android.Content.Res.Resources.System;

		public virtual void StartActivity (Intent intent) => AndroidSystem.StartActivity (intent);

		public void StartActivity (Type type) => StartActivity (new Intent (this, type));

		public virtual ComponentName StartService (Intent service) => AndroidSystem.StartService (service);

		public virtual bool BindService (Intent service, IServiceConnection conn, Bind flags) => AndroidSystem.BindService (service, conn);

		/// <summary>
		/// This does nothing here; Android unbinds the connection from its service.
		/// </summary>
		public virtual void UnbindService (IServiceConnection conn) { }

		public virtual void SendBroadcast (Intent intent) => AndroidSystem.SendBroadcast (intent);

		public virtual Context CreateConfigurationContext (Android.Content.Res.Configuration overrideConfiguration) => this;

		public virtual Java.Lang.Object GetSystemService (string name)
		{
			switch (name) {
			case AlarmService: return AlarmManager.Instance;
			case NotificationService: return NotificationManager.Instance;
			case ConnectivityService: return Android.Net.ConnectivityManager.Instance;
			case BluetoothService: return Android.Bluetooth.BluetoothManager.Instance;
			// Names without a case give null here, LocationService among them. Android returns the
			// matching manager.
			default: return null;
			}
		}
	}

	[Register ("android/content/ContextWrapper", DoNotGenerateAcw = true)]
	public class ContextWrapper : Context
	{
		protected ContextWrapper ()
		{
		}

		protected ContextWrapper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public Context BaseContext { get; private set; }

		protected virtual void AttachBaseContext (Context @base) => BaseContext = @base;
	}
}
