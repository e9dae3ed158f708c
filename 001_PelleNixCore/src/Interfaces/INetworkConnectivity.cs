/*
 * Contract exposing the current connection state and raising MAUI connectivity-changed events.
 */
using System;

namespace PelleNix.Core.Interfaces
{
    public interface INetworkConnectivity
    {
        bool IsConnected { get; }

        event EventHandler<Microsoft.Maui.Networking.ConnectivityChangedEventArgs> OnConnectivityChanged;
    }
}
