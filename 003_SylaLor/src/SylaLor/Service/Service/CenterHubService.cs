/*
 * Keeps one SignalR connection to the central hub for the signed-in user, held in a static field
 * that every instance shares. Connect builds the hub URL from server config and session data,
 * stops any earlier connection, starts the new one and maps three server push methods onto the
 * class's events. The push and group methods send only while the connection is Connected and
 * otherwise do nothing. Each method catches its own exceptions and logs them with the method name,
 * so failures never reach the caller.
 */
using Microsoft.AspNetCore.SignalR.Client;
using PelleNix.Utilities.Constant;
using SylaLor.Entities.RequestEntity;
using System.Text.Json;
using System.Reflection;
using SylaLor.Entities.Constant;
using PelleNix.Utilities.Logger;

namespace SylaLor.Service.Service
{
    public class CenterHubService : IService.ICenterHubService
    {
        /// <summary>
        /// Delegate ,định danh các sự kiện
        /// </summary>
        public event EventHandler<string>? onReceivePushLogoutToUser;
        public event EventHandler<string>? onReceivePushCameraMessageToUser;
        public event EventHandler<string>? onReceivePushLogoutToAllUserInCompany;

        /// <summary>
        /// Static, so every instance of this class reads the same connection, and a Connect call
        /// from any instance replaces it.
        /// </summary>
        private static HubConnection? _connection { get; set; }

        ///<summary>Hàm khởi tạo kết nối SignalR cho CenterHub</summary>
        public async Task Connect()
        {
            try
            {
                // The user id and system name are uppercased before being put in the query string,
                // so a system name "web" is sent as System=WEB.
                string url = $"{ServerConfig.ServerCenterHubIP }/centerHub?PK_UserID={SessionStorage.User.UserId.ToString().ToUpper()}&System={SessionStorage.SystemName.ToString().ToUpper()}";
                // Stops the previous connection before the field is overwritten, so the old one is
                // not left running.
                await Disconnect();
                _connection = new HubConnectionBuilder()
                                    .AddJsonProtocol()
                                    .WithUrl(url)
                                    .Build();

                // A freshly built connection starts out Disconnected, so this branch runs after
                // each successful build.
                if (_connection.State == HubConnectionState.Disconnected)
                {
                    // If StartAsync throws, the handlers below are never registered and the error
                    // is only logged.
                    await _connection.StartAsync();
                    // Nhận từ Server
                    _connection.On<string>("PushLogoutToUser", message =>
                    {
                        // Each handler passes the server's string on unchanged, with this service
                        // as the sender.
                        onReceivePushLogoutToUser(this, message);
                    });
                    // Nhận từ Server
                    _connection.On<string>("PushLogoutToAllUserInCompany", message =>
                    {
                        onReceivePushLogoutToAllUserInCompany(this, message);
                    });

                    _connection.On<string>("PushCameraMessageToUser", message =>
                    {
                        onReceivePushCameraMessageToUser(this, message);
                    });
                }
            }
            catch (Exception ex)
            {
                // The error is logged and not rethrown, so Connect's task completes normally even
                // when connecting failed; callers can check IsConnectedOrConnecting afterwards.
                Logger.WriteError(MethodBase.GetCurrentMethod()?.Name, ex);
            }
        }
        ///<summary>Hàm đóng kết nối SignalR cho CenterHub</summary>
        public async Task Disconnect()
        {
            try
            {
                // StopAsync is skipped when nothing has been built yet or the connection is
                // already stopped; any other state, including Connecting, is stopped.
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
            // Returns true only in the Connected state; Connecting and Reconnecting both give
            // false.
            return _connection != null && _connection.State == HubConnectionState.Connected;
        }

        ///<summary>Gửi Message đăng xuất cho User</summary>
        ///<param name="who">Thông tin của User Destination</param>
        ///<param name="system">Hệ thống nào của User Destination</param>
        ///<param name="message">Thông điệp từ User Send</param>
        public async void PushLogoutToUser(string who, string system, string message)
        {
            // Declared async void, so callers cannot await the send. Connect must have set
            // _connection first, and any exception is caught and logged here.
            try
            {
                // While not Connected the message is dropped, not queued.
                if (_connection.State == HubConnectionState.Connected)
                {
                    await _connection.InvokeAsync("PushLogoutToUser", who, message);
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError(MethodBase.GetCurrentMethod()?.Name, ex);
            }
        }

        public async void PushCameraMessageToUser(string who, string system, string message)
        {
            try
            {
                if (_connection.State == HubConnectionState.Connected)
                {
                    await _connection.InvokeAsync("PushCameraMessageToUser", who, message);
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError(MethodBase.GetCurrentMethod()?.Name, ex);
            }
        }

        /// <summary>
        /// gửi hành vi người dùng khi sử dụng app
        /// </summary>
        /// <param name="request"></param>
        public async void SendUserBehavior(UserBehaviorRequest request)
        {
            try
            {
                if(_connection.State == HubConnectionState.Connected)
                {
                    // The request is serialized to one JSON string, so the hub method receives a
                    // single string argument.
                    var json = JsonSerializer.Serialize(request);
                    await _connection.InvokeAsync("SendUserBehavior", json);
                }                    
            }
            catch (Exception ex)
            {
                Logger.WriteError(MethodBase.GetCurrentMethod()?.Name, ex);
            }
        }

        ///<summary>Join vào group Công ty</summary>
        public async void JoinGroupCompany(int companyID, string system)
        {
            try
            {
                if (_connection.State == HubConnectionState.Connected)
                {
                    // Sends companyID and system as two arguments; nothing is sent unless
                    // Connected.
                    await _connection.InvokeAsync("JoinGroupCompany", companyID, system);
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError(MethodBase.GetCurrentMethod()?.Name, ex);
            }
        }

        ///<summary>Thoát khỏi Công ty</summary>
        public async void LeaveGroupCompany(int companyID, string system)
        {
            try
            {
                if (_connection.State == HubConnectionState.Connected)
                {
                    // Mirrors JoinGroupCompany, sending the same two arguments to
                    // LeaveGroupCompany.
                    await _connection.InvokeAsync("LeaveGroupCompany", companyID, system);
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError(MethodBase.GetCurrentMethod()?.Name, ex);
            }
        }
    }
}
