using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Backend;
using Microsoft.AspNetCore.Builder;
using MIDAVO.Digital.Ralvador.Mobile.Droid.App;

namespace Ralvador.Tests.App;

/// <summary>The app sets process-wide state (service locator, token address, Java sides, HOME): its tests run alone.</summary>
[Xunit.CollectionDefinition("App", DisableParallelization = true)]
public class AppCollection
{
}

/// <summary>
/// The app as the Android stand-in starts it: the backend stand-in on a free port (named in the
/// app's settings file next to the tests), the lock SDK stand-in, MainApplication.OnCreate.
/// </summary>
public sealed class AppHost : IAsyncDisposable
{
    private static readonly string Settings = Path.Combine(AppContext.BaseDirectory, "Assets", "settings.json");
    private readonly WebApplication _server;
    private readonly string _settings;
    public readonly MainApplication App;

    /// <summary>One home for the test run, its Documents (MyDocuments) holding the app's databases; gone at exit.</summary>
    static AppHost()
    {
        var home = Directory.CreateTempSubdirectory("ralvador-app").FullName;
        Directory.CreateDirectory(Path.Combine(home, "Documents"));
        Environment.SetEnvironmentVariable("HOME", home);
        AppDomain.CurrentDomain.ProcessExit += (_, _) => Directory.Delete(home, true);
    }

    private AppHost(WebApplication server, string settings, MainApplication app)
    {
        (_server, _settings, App) = (server, settings, app);
    }

    public static async Task<AppHost> Start()
    {
        var server = BackendApp.Create(new[] { "--urls", "http://127.0.0.1:0" });
        await server.StartAsync();
        var settings = File.ReadAllText(Settings);
        File.WriteAllText(Settings, settings.Replace("http://127.0.0.1:5180", server.Urls.First()));
        LockDevice.LockDevice.Register();
        var app = (MainApplication)AndroidSystem.StartApplication(typeof(MainApplication));
        // The start path (StartupActivity) sets up Xamarin.Forms before any page is shown.
        Xamarin.Forms.Platform.Android.Forms.Init(app, null);
        return new AppHost(server, settings, app);
    }

    public async ValueTask DisposeAsync()
    {
        await _server.DisposeAsync();
        File.WriteAllText(Settings, _settings);
    }
}
