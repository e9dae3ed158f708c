using Microsoft.AspNetCore.Builder;
using PelleNix.Service;
using SylaLor.Server;

namespace SylaLor.Tests;

/// <summary>
/// The tracking server's stand-in, started in-process on a free loopback port for the tests of
/// the ServerAddress collection. Use() points the app's address setting at it.
/// </summary>
public sealed class ServerFixture : IAsyncLifetime
{
    private WebApplication app;

    public string Url { get; private set; }

    public async Task InitializeAsync()
    {
        var port = ServerAddress.FreePort();
        Url = $"http://127.0.0.1:{port}";
        app = TrackingServer.Create(port);
        await app.StartAsync();
    }

    public void Use()
    {
        Environment.SetEnvironmentVariable("SYLALOR_API_URL", Url);
        RestServiceFactory.SessionToken = null;
    }

    public async Task DisposeAsync() => await app.DisposeAsync();
}
