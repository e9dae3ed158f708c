using System.Net;
using System.Net.Sockets;

namespace SylaLor.Tests;

/// <summary>
/// Tests that point SYLALOR_API_URL somewhere run one at a time.
/// </summary>
[CollectionDefinition(nameof(ServerAddress))]
public class ServerAddress
{
    public static int FreePort()
    {
        var socket = new TcpListener(IPAddress.Loopback, 0);
        socket.Start();
        var port = ((IPEndPoint)socket.LocalEndpoint).Port;
        socket.Stop();
        return port;
    }
}
