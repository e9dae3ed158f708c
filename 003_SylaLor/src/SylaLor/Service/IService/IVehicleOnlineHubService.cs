/*
 * Describes a live connection for vehicle updates: connect and disconnect, check its state, join
 * or leave groups by a vehicle ID string, and raise events on incoming data and connection
 * changes.
 */
namespace SylaLor.Service.IService
{
    public interface IVehicleOnlineHubService
    {
        Task Connect();
        Task Disconnect();
        bool IsConnectedOrConnecting();
        event EventHandler<string> onReceiveSendCarSignalR;

        event Action ConnectionReconnecting;
        event Action ConnectionReconnected;
        event Action ConnectionClosed;
        void JoinGroupReceivedVehicleID(string vehicleIds);
        void LeaveGroupReceivedVehicleID(string vehicleIds);
    }

}
