/*
 * Describes a real-time hub connection rather than an HTTP client. Callers connect or disconnect,
 * join or leave a company group, and push logout messages, camera messages and user-behavior
 * records. Incoming pushes arrive through three events that each carry a string payload.
 */
using SylaLor.Entities.RequestEntity;

namespace SylaLor.Service.IService;

public interface ICenterHubService
{
    event EventHandler<string> onReceivePushLogoutToUser;
    event EventHandler<string> onReceivePushCameraMessageToUser;
    event EventHandler<string> onReceivePushLogoutToAllUserInCompany;
    Task Connect();
    Task Disconnect();
    bool IsConnectedOrConnecting();
    void PushLogoutToUser(string who, string system, string message);
    void PushCameraMessageToUser(string who, string system, string message);
    void SendUserBehavior(UserBehaviorRequest request);
    void JoinGroupCompany(int companyID, string system);
    void LeaveGroupCompany(int companyID, string system);
}
