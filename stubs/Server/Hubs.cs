using System.Text.Json;
using Microsoft.AspNetCore.SignalR;
using SylaLor.Entities.ResponseEntity;

namespace SylaLor.Server;

/// <summary>
/// The center hub: company groups, log-out pushes and camera messages between users. Users are
/// told apart by the PK_UserID of their connection's query string.
/// </summary>
public class CenterHub : Hub
{
    public override async Task OnConnectedAsync()
    {
        await Groups.AddToGroupAsync(Context.ConnectionId, UserGroup(Context.GetHttpContext()?.Request.Query["PK_UserID"]));
        await base.OnConnectedAsync();
    }

    public Task JoinGroupCompany(int companyId, string system) => Groups.AddToGroupAsync(Context.ConnectionId, CompanyGroup(companyId, system));

    public Task LeaveGroupCompany(int companyId, string system) => Groups.RemoveFromGroupAsync(Context.ConnectionId, CompanyGroup(companyId, system));

    public Task PushLogoutToUser(string who, string message) => Clients.Group(UserGroup(who)).SendAsync("PushLogoutToUser", message);

    public Task PushCameraMessageToUser(string who, string message) => Clients.Group(UserGroup(who)).SendAsync("PushCameraMessageToUser", message);

    /// <summary>
    /// The app reports what the user does; the stand-in keeps nothing of it.
    /// </summary>
    public Task SendUserBehavior(string json) => Task.CompletedTask;

    public static string UserGroup(string userId) => $"user:{userId?.ToUpperInvariant()}";

    public static string CompanyGroup(int companyId, string system) => $"company:{companyId}:{system?.ToUpperInvariant()}";
}

/// <summary>
/// The live-position hub: a connection joins one group per vehicle ID and then receives each new
/// position of those vehicles.
/// </summary>
public class VehicleOnlineHub : Hub
{
    public async Task JoinGroupReceivedVehicleID(string vehicleIds)
    {
        foreach (var id in vehicleIds.Split(',', StringSplitOptions.RemoveEmptyEntries))
        {
            await Groups.AddToGroupAsync(Context.ConnectionId, VehicleGroup(id.Trim()));
        }
    }

    public async Task LeaveGroupReceivedVehicleID(string vehicleIds)
    {
        foreach (var id in vehicleIds.Split(',', StringSplitOptions.RemoveEmptyEntries))
        {
            await Groups.RemoveFromGroupAsync(Context.ConnectionId, VehicleGroup(id.Trim()));
        }
    }

    public static string VehicleGroup(string vehicleId) => $"vehicle:{vehicleId}";
}

/// <summary>
/// Keeps the vehicles reporting: every few seconds each vehicle that is driving moves on a little,
/// and its new position is stored and pushed to the vehicle's hub group.
/// </summary>
public class VehicleSimulator(Store store, IHubContext<VehicleOnlineHub> hub) : BackgroundService
{
    protected override async Task ExecuteAsync(CancellationToken stoppingToken)
    {
        using var timer = new PeriodicTimer(TimeSpan.FromSeconds(5));
        while (await timer.WaitForNextTickAsync(stoppingToken))
        {
            foreach (var vehicle in store.Vehicles.Where(v => !v.IsHidden && v.Id != store.Vehicles[^1].Id))
            {
                var last = store.Last(vehicle.Id, DateTime.MaxValue);
                if (last is null || last.Speed == 0) continue;
                var next = new RoutePoint
                {
                    VehicleId = vehicle.Id, Time = DateTime.Now, Speed = last.Speed, Direction = last.Direction, EngineOn = true,
                    Lat = last.Lat + last.Speed / 3600.0 * 5 / 111.0 * Math.Cos(last.Direction * Math.PI / 180),
                    Lng = last.Lng + last.Speed / 3600.0 * 5 / 111.0 * Math.Sin(last.Direction * Math.PI / 180),
                    Km = last.Km + last.Speed / 3600.0 * 5, Fuel = last.Fuel, Temperature = last.Temperature, AirConditionerOn = last.AirConditionerOn,
                };
                lock (store.RoutePoints) store.RoutePoints.Add(next);
                var message = new VehicleOnlineMessage
                {
                    VehicleId = vehicle.Id, VehicleTime = next.Time, GPSTime = next.Time, Lat = (float)next.Lat, Lng = (float)next.Lng,
                    Velocity = next.Speed, Direction = next.Direction, State = 1, Temperature = next.Temperature?.ToString(),
                };
                await hub.Clients.Group(VehicleOnlineHub.VehicleGroup(vehicle.Id.ToString())).SendAsync("ReceiveSendCar", JsonSerializer.Serialize(message), stoppingToken);
            }
        }
    }
}
