using System.Text.Json;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;

namespace SylaLor.Server.Routes;

/// <summary>
/// IVehicleRouteService: the route history a vehicle's playback draws, its trips, and the check
/// of the asked range.
/// </summary>
public static class VehicleRouteRoutes
{
    /// <summary>
    /// The values each report takes in the packed history.
    /// </summary>
    public const int ValuesPerReport = 7;

    /// <summary>
    /// The longest range the history answers.
    /// </summary>
    public const int MaxDays = 7;

    public static void Map(WebApplication app, Store store)
    {
        // The body is {"Param": base64} (the name as the app's MsgRequest spells it), the bytes
        // being 32-bit little-endian values: first ValuesPerReport, then for each report, oldest
        // first: local time in seconds since 1970-01-01, latitude and longitude in millionths of
        // a degree, speed (km/h), heading (degrees), state bits (1 engine on, 2 door open, 4 air
        // conditioner on) and the odometer in metres.
        app.MapPost("/api/v1/route/getroutehistory", (RouteHistoryRequest request, HttpContext context) =>
        {
            var vehicle = store.AskedVehicle(Api.User(context, store), request.VehicleID, request.VehiclePlate);
            if (vehicle is null) return Results.StatusCode(StatusCodes.Status403Forbidden);
            var values = new List<int> { ValuesPerReport };
            foreach (var point in store.Route(vehicle.Id, request.FromDate, request.ToDate))
            {
                values.AddRange(
                [
                    (int)(point.Time - DateTime.UnixEpoch).TotalSeconds, (int)Math.Round(point.Lat * 1e6), (int)Math.Round(point.Lng * 1e6), point.Speed, point.Direction,
                    (point.EngineOn ? 1 : 0) | (point.DoorOpen ? 2 : 0) | (point.AirConditionerOn ? 4 : 0), (int)Math.Round(point.Km * 1000),
                ]);
            }
            var bytes = values.SelectMany(BitConverter.GetBytes).ToArray();
            return Results.Text(JsonSerializer.Serialize(new MsgRequest { Param = Convert.ToBase64String(bytes) }), "application/json");
        });

        // The trips (engine on to off) of the range with the range's totals.
        app.MapPost("/api/v1/route/getlistroute", (HistoryRouteRequest request, HttpContext context) =>
        {
            var vehicle = store.AskedVehicle(Api.User(context, store), request.VehicleID, request.VehiclePlate);
            if (vehicle is null) return Api.Fail<RouteHistoryViewModel>(403);
            var points = store.Route(vehicle.Id, request.FromDate, request.ToDate);
            return Api.Ok(new RouteHistoryViewModel
            {
                Trips = RouteAnalysis.Runs(points, p => p.EngineOn).Select((trip, i) =>
                {
                    var row = ReportRoutes.Trip(store, vehicle, trip);
                    row.OrderNumber = i + 1;
                    return row;
                }).ToList(),
                TotalKmGps = Math.Round(RouteAnalysis.GpsKm(points), 2), KmOfMechanical = Math.Round(RouteAnalysis.OdometerKm(points), 2),
                ActivityTime = (int)RouteAnalysis.Duration(points, p => p.Speed > 0).TotalMinutes, StopCount = RouteAnalysis.Runs(points, p => p.Speed == 0).Count,
                Vmax = points.Count == 0 ? 0 : points.Max(p => p.Speed),
            });
        });

        // A range is valid when it runs forwards over at most MaxDays days of a vehicle the user
        // may see; HasData says whether the vehicle reported in it.
        app.MapPost("/api/v1/route/validatehistoryroute", (ValidateHistoryRouteRequest request, HttpContext context) =>
        {
            var vehicle = store.AskedVehicle(Api.User(context, store), request.VehicleID, request.VehiclePlate);
            if (vehicle is null) return Api.Fail<ValidateHistoryRouteResponse>(403);
            return Api.Ok(new ValidateHistoryRouteResponse
            {
                IsValid = request.FromDate < request.ToDate && request.ToDate - request.FromDate <= TimeSpan.FromDays(MaxDays), MaxDays = MaxDays,
                HasData = store.Route(vehicle.Id, request.FromDate, request.ToDate).Count > 0,
            });
        });
    }
}
