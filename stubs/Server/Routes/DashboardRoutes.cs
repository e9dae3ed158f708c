using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Entities.ResponseEntity.Dashboard;

namespace SylaLor.Server.Routes;

/// <summary>
/// IDashboardService: the company's (or the asked vehicles') driving in the range (today when the
/// request names none): distance, driving time and violations, in total and per vehicle, and how
/// many vehicles are moving, stopped, parked or silent now.
/// </summary>
public static class DashboardRoutes
{
    public static void Map(WebApplication app, Store store)
    {
        app.MapPost("/api/v1/reports/dashboardSummaries", (ReportBaseModel request, HttpContext context) =>
        {
            var rows = Rows(store, Api.User(context, store), request);
            if (rows is null) return Api.Fail<DashboardResponse>(403);
            var now = rows.Select(r => store.Last(r.FK_VehicleID, DateTime.Now)).ToList();
            bool Silent(RoutePoint last) => last is null || last.Time < store.Now.AddMinutes(-30);
            return Api.Ok(new DashboardResponse
            {
                SumTotalKmGps = Math.Round(rows.Sum(r => r.TotalKmGps), 2), TotalMinutesDriving = (int)rows.Sum(r => r.TotalMinutesDriving),
                CountVehicleActive = rows.Count(r => r.TotalKmGps > 0), CountVehicleInactive = rows.Count(r => r.TotalKmGps <= 0), TotalViolation = rows.Sum(r => r.TotalViolation),
                SumCountOverSpeed = rows.Sum(r => r.CountOverSpeed), SumCountSuddenAccelerations = rows.Sum(r => r.CountSuddenAccelerations),
                SumCountSuddenDecelerations = rows.Sum(r => r.CountSuddenDecelerations), SumCountTurnQuickly = rows.Sum(r => r.CountTurnQuickly),
                SumCountDrivingTimeContinuous4h = rows.Sum(r => r.CountDrivingTimeContinuous4h), SumCountDrivingTimeInDay10h = rows.Sum(r => r.CountDrivingTimeInDay10h),
                CountVehicleLostSignal = now.Count(Silent), CountVehicleMoving = now.Count(p => !Silent(p) && p.Speed > 0),
                CountVehicleStopped = now.Count(p => !Silent(p) && p.Speed == 0 && p.EngineOn), CountVehicleParked = now.Count(p => !Silent(p) && p.Speed == 0 && !p.EngineOn),
            });
        });

        app.MapPost("/api/v1/reports/dashboarddetail", (ReportBaseModel request, HttpContext context) =>
        {
            var rows = Rows(store, Api.User(context, store), request);
            return rows is null ? Api.Fail<List<DashboardDetailResponse>>(403) : Api.Ok(Api.Page(rows.OrderByDescending(r => r.TotalViolation), request.PageIndex, request.PageSize));
        });
    }

    /// <summary>
    /// Each asked vehicle's figures; null when the user may not see them.
    /// </summary>
    private static List<DashboardDetailResponse> Rows(Store store, UserData user, ReportBaseModel request)
    {
        var (from, to) = request.FromDate == default ? (DateTime.Today, DateTime.Now) : (request.FromDate, request.ToDate);
        return store.AskedVehicles(user, request.VehicleIDs, request.CompanyID)?.Select(vehicle =>
        {
            var points = store.Route(vehicle.Id, from, to);
            var violations = RouteAnalysis.Violations(points);
            int Count(ViolationType type) => violations.Count(v => v.Type == type);
            return new DashboardDetailResponse
            {
                FK_VehicleID = vehicle.Id, PrivateCode = vehicle.PrivateCode, VehiclePlate = vehicle.Plate, TotalKmGps = Math.Round(RouteAnalysis.GpsKm(points), 2),
                TotalMinutesDriving = Math.Round(RouteAnalysis.Duration(points, p => p.Speed > 0).TotalMinutes), TotalViolation = violations.Count,
                CountOverSpeed = Count(ViolationType.OverSpeed), CountSuddenAccelerations = Count(ViolationType.SuddenAcceleration), CountSuddenDecelerations = Count(ViolationType.SuddenDeceleration),
                CountTurnQuickly = Count(ViolationType.TurnQuickly), CountDrivingTimeContinuous4h = Count(ViolationType.DrivingContinuous4h), CountDrivingTimeInDay10h = Count(ViolationType.DrivingInDay10h),
            };
        }).ToList();
    }
}
