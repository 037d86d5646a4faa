using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Backend;
using Microsoft.AspNetCore.Builder;
using Ralvador.Tests.Service;

namespace Ralvador.Tests.Backend;

/// <summary>
/// The stand-in backend (stubs/Backend) started on a free loopback port, and the app's services
/// pointed at it. Seed users: 1001 (TestApp.ObjectId, owner of 501 and 503), 1002, 1003.
/// </summary>
public sealed class LiveBackend : IAsyncDisposable
{
    private readonly WebApplication _server;
    public readonly TestApp App;

    private LiveBackend(WebApplication server)
    {
        _server = server;
        App = new TestApp(backendUri: server.Urls.First());
    }

    public static async Task<LiveBackend> Start()
    {
        var server = BackendApp.Create(new[] { "--urls", "http://127.0.0.1:0" });
        await server.StartAsync();
        return new LiveBackend(server);
    }

    /// <summary>An address on which nothing listens.</summary>
    public static string DeadUri()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return "http://127.0.0.1:" + port;
    }

    public async ValueTask DisposeAsync()
    {
        App.Dispose();
        await _server.DisposeAsync();
    }
}
