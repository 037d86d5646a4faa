// Stand-in of Xamarin.Forms' Android platform for this machine: Forms.Init gives Xamarin.Forms
// the platform services it runs on (Device.PlatformServices, Device.Info, the system resources),
// so that real Xamarin.Forms pages, bindings, commands, timers and animations run. Nothing is
// drawn: the renderers the app exports only hold their elements (Renderers.cs).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Platform.Android
{
	public static class Forms
	{
		public static bool IsInitialized { get; private set; }

		public static Context Context { get; private set; }

		/// <summary>Sets up Xamarin.Forms for this app; later calls change the context and register the renderers its assembly exports.</summary>
		public static void Init (Context activity, Bundle bundle)
		{
			Context = activity;
			if (activity != null)
				Registrar.RegisterRenderers (activity.GetType ().Assembly.GetCustomAttributes<ExportRendererAttribute> ().ToArray ());
			if (IsInitialized)
				return;
			Device.PlatformServices = new PlatformServices ();
			Device.Info = new PhoneInfo ();
			Device.SetIdiom (TargetIdiom.Phone);
			DependencyService.Register<ISystemResourcesProvider, SystemResources> ();
			IsInitialized = true;
		}

		class PlatformServices : IPlatformServices
		{
			static readonly HttpClient http = new HttpClient ();
			readonly IsolatedStore store = new IsolatedStore ();

			public bool IsInvokeRequired => false;

			public string RuntimePlatform => Device.Android;

			public OSAppTheme RequestedTheme => OSAppTheme.Light;

			public void BeginInvokeOnMainThread (Action action) => global::Android.App.AndroidSystem.RunOnMainThread (action);

			public Ticker CreateTicker () => new TimerTicker ();

			public Assembly [] GetAssemblies () => AppDomain.CurrentDomain.GetAssemblies ();

			public string GetHash (string input) => GetMD5Hash (input);

			public string GetMD5Hash (string input) => Convert.ToHexString (MD5.HashData (Encoding.UTF8.GetBytes (input))).ToLowerInvariant ();

			public double GetNamedSize (NamedSize size, Type targetElementType, bool useOldSizes)
			{
				switch (size) {
				case NamedSize.Micro: return 10;
				case NamedSize.Small: case NamedSize.Caption: return 12;
				case NamedSize.Large: return 22;
				case NamedSize.Title: return 24;
				case NamedSize.Header: return 96;
				case NamedSize.Medium: case NamedSize.Body: case NamedSize.Subtitle: return 16;
				default: return 14;
				}
			}

			public Color GetNamedColor (string name) => Color.Default;

			public Task<Stream> GetStreamAsync (Uri uri, CancellationToken cancellationToken) => http.GetStreamAsync (uri, cancellationToken);

			public IIsolatedStorageFile GetUserStoreForApplication () => store;

			public void OpenUriAction (Uri uri)
			{
			}

			public void StartTimer (TimeSpan interval, Func<bool> callback)
			{
				Timer timer = null;
				timer = new Timer (_ => BeginInvokeOnMainThread (() => {
					if (!callback ())
						timer.Dispose ();
				}), null, interval, interval);
			}

			public void QuitApplication ()
			{
			}

			public SizeRequest GetNativeSize (VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest (Size.Zero);
		}

		/// <summary>Ticks every 16 ms while animations run.</summary>
		class TimerTicker : Ticker
		{
			Timer timer;

			protected override void EnableTimer () => timer = new Timer (_ => Device.BeginInvokeOnMainThread (() => SendSignals ()), null, 0, 16);

			protected override void DisableTimer () => timer?.Dispose ();
		}

		/// <summary>The app's store: a folder of its own under the machine's temp folder, removed when the process ends.</summary>
		class IsolatedStore : IIsolatedStorageFile
		{
			readonly string root = Path.Combine (Path.GetTempPath (), "forms-store-" + Environment.ProcessId);

			public IsolatedStore () => AppDomain.CurrentDomain.ProcessExit += (_, _) => {
				if (Directory.Exists (root))
					Directory.Delete (root, true);
			};

			string Full (string path) => Path.Combine (root, path);

			public Task CreateDirectoryAsync (string path) => Task.FromResult (Directory.CreateDirectory (Full (path)));

			public Task<bool> GetDirectoryExistsAsync (string path) => Task.FromResult (Directory.Exists (Full (path)));

			public Task<bool> GetFileExistsAsync (string path) => Task.FromResult (File.Exists (Full (path)));

			public Task<DateTimeOffset> GetLastWriteTimeAsync (string path) => Task.FromResult (new DateTimeOffset (File.GetLastWriteTimeUtc (Full (path))));

			public Task<Stream> OpenFileAsync (string path, FileMode mode, FileAccess access) => OpenFileAsync (path, mode, access, FileShare.Read);

			public Task<Stream> OpenFileAsync (string path, FileMode mode, FileAccess access, FileShare share)
			{
				Directory.CreateDirectory (Path.GetDirectoryName (Full (path)));
				return Task.FromResult<Stream> (new FileStream (Full (path), mode, access, share));
			}
		}

		class PhoneInfo : DeviceInfo
		{
			public override Size PixelScreenSize => new Size (1080, 1920);

			public override Size ScaledScreenSize => new Size (360, 640);

			public override double ScalingFactor => 3;
		}

		class SystemResources : ISystemResourcesProvider
		{
			public IResourceDictionary GetSystemResources () => new ResourceDictionary ();
		}
	}
}
