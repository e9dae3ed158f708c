/*
 * Holds one SignalR connection in a static field and relays its traffic as events of this
 * instance. Connect builds a new connection for the session's user and system, wires the reconnect
 * and close callbacks and the ReceiveSendCar handler, then starts it. Join and Leave ask the
 * server to add or drop vehicle groups, and Disconnect stops the connection. Every exception is
 * logged and swallowed, so callers never see one.
 */
using Microsoft.AspNetCore.SignalR.Client;
using PelleNix.Utilities.Constant;
using System.Reflection;
using SylaLor.Entities.Constant;
using PelleNix.Utilities.Logger;

namespace SylaLor.Service.Service
{
    /// <summary>
    /// The live vehicle-position hub: the server pushes each position of the vehicles whose groups
    /// the app joined (one group per vehicle ID) as a JSON text through "ReceiveSendCar".
    /// </summary>
    public class VehicleOnlineHubService : IService.IVehicleOnlineHubService
    {
        public event EventHandler<string> onReceiveSendCarSignalR;
        public event Action ConnectionReconnecting;
        public event Action ConnectionReconnected;
        public event Action ConnectionClosed;

        /// <summary>
        /// Shared by every instance, like the center hub's connection.
        /// </summary>
        private static HubConnection _connection;

        public async Task Connect()
        {
            try
            {
                // The user ID and system name are upper-cased into the query string.
                // SessionStorage.User must already be set, or this line throws and the error is
                // only logged.
                string url = $"{ServerConfig.ServerCenterHubIP}/vehicleOnlineHub?PK_UserID={SessionStorage.User.UserId.ToString().ToUpper()}&System={SessionStorage.SystemName.ToUpper()}";
                // Every call replaces the static field with a new connection, and the handlers
                // below attach to that new connection only.
                _connection = new HubConnectionBuilder()
                                    .AddJsonProtocol()
                                    .WithUrl(url)
                                    .WithAutomaticReconnect()
                                    .Build();
                // The callbacks become parameterless events, so listeners learn about the state
                // change but not the exception or connection ID passed in.
                _connection.Reconnecting += _ => { ConnectionReconnecting?.Invoke(); return Task.CompletedTask; };
                _connection.Reconnected += _ => { ConnectionReconnected?.Invoke(); return Task.CompletedTask; };
                _connection.Closed += _ => { ConnectionClosed?.Invoke(); return Task.CompletedTask; };
                _connection.On<string>("ReceiveSendCar", message => onReceiveSendCarSignalR?.Invoke(this, message));

                // If starting fails, the error is logged and the field keeps a Disconnected
                // connection. IsConnectedOrConnecting then returns false, and Invoke skips all
                // calls.
                await _connection.StartAsync();
            }
            catch (Exception ex)
            {
                Logger.WriteError(MethodBase.GetCurrentMethod()?.Name, ex);
            }
        }

        public async Task Disconnect()
        {
            try
            {
                if (_connection != null && _connection.State != HubConnectionState.Disconnected)
                {
                    await _connection.StopAsync();
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError(MethodBase.GetCurrentMethod()?.Name, ex);
            }
        }

        public bool IsConnectedOrConnecting()
        {
            // Reconnecting counts too, so this stays true while automatic reconnect keeps
            // retrying.
            return _connection != null && _connection.State is HubConnectionState.Connected or HubConnectionState.Connecting or HubConnectionState.Reconnecting;
        }

        /// <summary>
        /// This is async void, so the caller cannot await the call or learn whether it ran. Invoke
        /// drops the request unless the connection is Connected; while Connecting or Reconnecting,
        /// the request is not queued.
        /// </summary>
        public async void JoinGroupReceivedVehicleID(string vehicleIds)
        {
            await Invoke("JoinGroupReceivedVehicleID", vehicleIds);
        }

        public async void LeaveGroupReceivedVehicleID(string vehicleIds)
        {
            await Invoke("LeaveGroupReceivedVehicleID", vehicleIds);
        }

        private static async Task Invoke(string method, string vehicleIds)
        {
            try
            {
                if (_connection?.State == HubConnectionState.Connected)
                {
                    await _connection.InvokeAsync(method, vehicleIds);
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError(method, ex);
            }
        }
    }
}
