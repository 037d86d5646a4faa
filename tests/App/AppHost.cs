using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Backend;
using Microsoft.AspNetCore.Builder;
using MIDAVO.Digital.Ralvador.Mobile.Droid.App;

namespace Ralvador.Tests.App;

/// <summary>
/// The app as the Android stand-in starts it: the backend stand-in on a free port (named in the
/// app's settings file next to the tests), the lock SDK stand-in, MainApplication.OnCreate.
/// </summary>
public sealed class AppHost : IAsyncDisposable
{
    private readonly WebApplication _server;
    public readonly MainApplication App;

    private AppHost(WebApplication server, MainApplication app)
    {
        _server = server;
        App = app;
    }

    public static async Task<AppHost> Start()
    {
        var server = BackendApp.Create(new[] { "--urls", "http://127.0.0.1:0" });
        await server.StartAsync();
        var settings = Path.Combine(AppContext.BaseDirectory, "Assets", "settings.json");
        File.WriteAllText(settings, File.ReadAllText(settings).Replace("http://127.0.0.1:5180", server.Urls.First()));
        var home = Directory.CreateTempSubdirectory("ralvador-app").FullName;
        Environment.SetEnvironmentVariable("HOME", home);
        LockDevice.LockDevice.Register();
        return new AppHost(server, (MainApplication)AndroidSystem.StartApplication(typeof(MainApplication)));
    }

    public async ValueTask DisposeAsync() => await _server.DisposeAsync();
}
