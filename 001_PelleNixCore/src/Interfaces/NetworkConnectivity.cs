/*
 * Wraps MAUI's static Connectivity API: subscribes in the constructor, re-raises changes with
 * itself as sender, and unsubscribes on Dispose.
 */
using Microsoft.Maui.Networking;

namespace PelleNix.Core.Interfaces;

public class NetworkConnectivity : INetworkConnectivity, IDisposable
{
    public NetworkConnectivity()
    {
        Connectivity.ConnectivityChanged += ConnectivityOnConnectivityChanged;
    }

    /// <summary>
    /// True only for full internet access; constrained or local-only access counts as disconnected.
    /// </summary>
    public bool IsConnected => Connectivity.NetworkAccess == NetworkAccess.Internet;

    public event EventHandler<ConnectivityChangedEventArgs> OnConnectivityChanged;

    private void ConnectivityOnConnectivityChanged(object sender, ConnectivityChangedEventArgs e)
    {
        OnConnectivityChanged?.Invoke(this, e);
    }

    public void Dispose()
    {
        Connectivity.ConnectivityChanged -= ConnectivityOnConnectivityChanged;
    }
}
