using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;

namespace SylaLor.Server.Routes;

/// <summary>
/// IRemoteEngineService: turning a vehicle's engine on or off from the app, and the log of those
/// commands.
/// </summary>
public static class RemoteEngineRoutes
{
    public static void Map(WebApplication app, Store store)
    {
        // The log of the user's company (the vehicle of the plate only, when one is given), newest
        // first. State: 0 sent, 1 refused while moving, 2 refused for lost signal, 3 the engine
        // was already so, 100 wrong password.
        app.MapPost("/api/v1/engine/listactiononoffmachine", (ActionOnOffMachineLogRequest request, HttpContext context) =>
        {
            var owner = store.UserAsSeenBy(Api.User(context, store), request.FK_UserID);
            if (owner is null) return Api.Fail(403, new List<ActionOnOffMachineLogResponse>());
            var vehicle = string.IsNullOrEmpty(request.VehiclePlate) ? null : store.AskedVehicle(owner, 0, request.VehiclePlate);
            if (!string.IsNullOrEmpty(request.VehiclePlate) && vehicle is null) return Api.Fail(404, new List<ActionOnOffMachineLogResponse>());
            var commands = store.EngineCommands.Where(c => c.CompanyId == owner.CompanyId && (vehicle is null || c.VehicleId == vehicle.Id)
                && c.At >= request.StartDate && c.At <= request.EndDate).OrderByDescending(c => c.At);
            return Api.Ok(Api.Page(commands, request.PageIndex, request.PageSize).Select((c, i) =>
            {
                var commanded = store.Vehicles.First(v => v.Id == c.VehicleId);
                return new ActionOnOffMachineLogResponse
                {
                    OrderNumber = i + 1, Action = c.TurnOn, ActionStr = c.TurnOn ? "Bật máy" : "Tắt máy", State = c.State, StateStr = StateText(c.State),
                    VehiclePate = commanded.Plate, PrivateCode = commanded.PrivateCode, UserName = c.UserName, TimeAction = c.At,
                };
            }).ToList());
        });

        // The command is refused when the password given is not the user's, the vehicle's last
        // report is too old, the vehicle is moving (turning off) or the engine already is as asked.
        // A command sent shows in the vehicle's next report.
        app.MapPost("/api/v1/engine/sendenginecontrol", (SendEngineControlRequest request, HttpContext context) =>
        {
            var user = Api.User(context, store);
            var vehicle = store.AskedVehicle(user, request.FK_VehicleID, request.VehiclePlate);
            if (vehicle is null || vehicle.CompanyId != request.FK_CompanyID) return Api.Fail(404, new SendEngineControlResponse { State = -1 });
            var last = store.Last(vehicle.Id, DateTime.Now);
            var state = !string.IsNullOrEmpty(request.Password) && request.Password != user.Password ? 100
                : last is null || last.Time < DateTime.Now - Store.CommandReach ? 2
                : !request.IsTurnOn && last.Speed > 0 ? 1
                : last.EngineOn == request.IsTurnOn ? 3
                : 0;
            var now = DateTime.Now;
            store.EngineCommands.Add(new EngineCommandData { Id = store.EngineCommands.Count + 1, CompanyId = vehicle.CompanyId, VehicleId = vehicle.Id, UserName = user.UserName, TurnOn = request.IsTurnOn, State = state, At = now });
            if (state == 0)
            {
                lock (store.RoutePoints)
                {
                    store.RoutePoints.Add(new RoutePoint
                    {
                        VehicleId = vehicle.Id, Time = now, Lat = last.Lat, Lng = last.Lng, Speed = 0, Direction = last.Direction, EngineOn = request.IsTurnOn, Km = last.Km,
                        Fuel = last.Fuel, Temperature = last.Temperature, DoorOpen = false, AirConditionerOn = request.IsTurnOn && last.AirConditionerOn,
                    });
                }
            }
            return Api.Ok(new SendEngineControlResponse { IsSuccess = state == 0, State = state });
        });
    }

    private static string StateText(int state) => state switch
    {
        0 => "Gửi lệnh thành công",
        1 => "Xe đang chạy, không thể tắt máy",
        2 => "Xe mất tín hiệu",
        3 => "Động cơ đã ở trạng thái yêu cầu",
        100 => "Sai mật khẩu",
        _ => null,
    };
}
