/*
 * Finds a free loopback TCP port by binding to port 0, reading the assigned port and releasing it.
 */
using System.Net;
using System.Net.Sockets;

namespace SylaLor.Tests;

public static class ServerAddress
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
