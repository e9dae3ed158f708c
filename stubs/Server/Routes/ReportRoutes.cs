using System.Globalization;
using SylaLor.Entities.Enums;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;

namespace SylaLor.Server.Routes;

/// <summary>
/// IReportService: every report is computed from the route points of the asked vehicles in the
/// asked range (see RouteAnalysis for what counts as a stop, a trip, a fuel change...). Rows come
/// oldest first, one page of them (PageSize 0 or less gives all).
/// </summary>
public static class ReportRoutes
{
    public static void Map(WebApplication app, Store store)
    {
        // Stops: runs of reports at speed 0 lasting at least TotalTimeStop minutes with the engine
        // on for at least MinutesOfManchineOn of them.
        app.MapPost("/api/v1/reports/stop", (StopParkingRequest request, HttpContext context) =>
        {
            var rows = new List<StopParkingRespone>();
            var vehicles = store.AskedVehicles(Api.User(context, store), request.VehicleIDs, request.CompanyID);
            if (vehicles is null) return Api.Fail<List<StopParkingRespone>>(403);
            foreach (var vehicle in vehicles)
            {
                var driver = store.DriverOf(vehicle);
                foreach (var stop in RouteAnalysis.Runs(store.Route(vehicle.Id, request.FromDate, request.ToDate), p => p.Speed == 0))
                {
                    var engineOn = (int)stop.Time(p => p.EngineOn).TotalMinutes;
                    if (stop.Length.TotalMinutes < Math.Max(request.TotalTimeStop, 1) || engineOn < request.MinutesOfManchineOn) continue;
                    var temperatures = stop.Points.Where(p => p.Temperature.HasValue).Select(p => p.Temperature.Value).ToList();
                    rows.Add(new StopParkingRespone
                    {
                        PrivateCode = vehicle.PrivateCode, StartTime = stop.Start, EndTime = stop.End, TotalTimeStop = (int)stop.Length.TotalMinutes,
                        MinutesOfManchineOn = engineOn, MinutesOfAirConditioningOn = (int)stop.Time(p => p.AirConditionerOn).TotalMinutes,
                        Temperature = temperatures.Count > 0 ? temperatures.Average().ToString("0.0", CultureInfo.InvariantCulture) : null,
                        DriverName = driver?.Name, EmployeeCode = driver?.EmployeeCode, Phone = driver?.Phone, Address = store.AddressOf(stop.First.Lat, stop.First.Lng, vehicle.CompanyId),
                    });
                }
            }
            return Api.Ok(Numbered(rows.OrderBy(r => r.StartTime), request.PageIndex, request.PageSize, (r, n) => r.OrderNumber = n));
        });

        // One row per vehicle and day: from the first to the last movement, the driving and stopped
        // time between, GPS and odometer kilometres, stops, air conditioning, top and mean speed.
        app.MapPost("/api/v1/reports/activitysummary", (ActivitySummariesRequest request, HttpContext context) =>
        {
            var rows = new List<ActivitySummariesResponse>();
            var vehicles = store.AskedVehicles(Api.User(context, store), request.VehicleIDs, request.CompanyID);
            if (vehicles is null) return Api.Fail<List<ActivitySummariesResponse>>(403);
            foreach (var vehicle in vehicles)
            {
                foreach (var day in store.Route(vehicle.Id, request.FromDate, request.ToDate).GroupBy(p => p.Time.Date))
                {
                    var points = day.ToList();
                    var moving = RouteAnalysis.Runs(points, p => p.Speed > 0);
                    List<RoutePoint> active = moving.Count == 0 ? [] : points.Where(p => p.Time >= moving[0].Start && p.Time < moving[^1].End).ToList();
                    rows.Add(new ActivitySummariesResponse
                    {
                        VehiclePlate = vehicle.Plate, NameType = store.GroupNameOf(vehicle), FK_Date = day.Key,
                        StartTimes = moving.Count == 0 ? TimeSpan.Zero : moving[0].Start.TimeOfDay, EndTimes = moving.Count == 0 ? TimeSpan.Zero : moving[^1].End.TimeOfDay,
                        ActivityTimes = RouteAnalysis.Duration(points, p => p.Speed > 0), TotalTimeStops = RouteAnalysis.Duration(active, p => p.Speed == 0),
                        TotalKmGps = (float)Math.Round(RouteAnalysis.GpsKm(points), 2), KmOfMechanical = (float)Math.Round(RouteAnalysis.OdometerKm(points), 2),
                        StopCount = RouteAnalysis.Runs(active, p => p.Speed == 0).Count, MinutesOfAirConditioningOn = (int)RouteAnalysis.Duration(points, p => p.AirConditionerOn).TotalMinutes,
                        Vmax = points.Max(p => p.Speed), Varg = moving.Count == 0 ? 0 : (int)Math.Round(points.Where(p => p.Speed > 0).Average(p => p.Speed)),
                    });
                }
            }
            return Api.Ok(Numbered(rows.OrderBy(r => r.FK_Date), request.PageIndex, request.PageSize, (r, n) => r.OrderNumber = n));
        });

        // One row per trip (engine switched on to switched off).
        app.MapPost("/api/v1/reports/activitydetail", (ActivityDetailsRequest request, HttpContext context) =>
        {
            var rows = new List<ActivityDetailsResponse>();
            var vehicles = store.AskedVehicles(Api.User(context, store), request.VehicleIDs, request.CompanyID);
            if (vehicles is null) return Api.Fail<List<ActivityDetailsResponse>>(403);
            foreach (var vehicle in vehicles)
            {
                foreach (var trip in RouteAnalysis.Runs(store.Route(vehicle.Id, request.FromDate, request.ToDate), p => p.EngineOn))
                {
                    var km = RouteAnalysis.GpsKm(trip.Points);
                    var litres = RouteAnalysis.FuelUsed(trip.Points);
                    rows.Add(new ActivityDetailsResponse
                    {
                        Date = trip.Start.Date, StartTimes = trip.Start.TimeOfDay, EndTimes = trip.End.TimeOfDay, TotalTimes = trip.Length,
                        StartFuel = trip.First.Fuel ?? 0, EndFuel = trip.Last.Fuel ?? 0, LittersOfGas = litres,
                        TotalKm = Math.Round(km, 2), KmOfMechanical = Math.Round(RouteAnalysis.OdometerKm(trip.Points), 2),
                        ConstantNorms = Store.FuelNorm(vehicle), Norms = km > 0 ? Math.Round(litres / km * 100, 2) : 0,
                        NameType = store.GroupNameOf(vehicle), PrivateCode = vehicle.PrivateCode,
                        StartAddress = store.AddressOf(trip.First.Lat, trip.First.Lng, vehicle.CompanyId), EndAddress = store.AddressOf(trip.Last.Lat, trip.Last.Lng, vehicle.CompanyId),
                    });
                }
            }
            return Api.Ok(Numbered(rows.OrderBy(r => r.Date + r.StartTimes), request.PageIndex, request.PageSize, (r, n) => r.OrderNumber = n));
        });

        // The fuel level of one vehicle, every report by time; otherwise only the reports where it
        // had moved or its tank changed since the previous one (a chart along the distance).
        app.MapPost("/api/v1/reports/fuelchart", (FuelChartRequest request, HttpContext context) =>
        {
            var vehicle = store.AskedVehicle(Api.User(context, store), request.VehicleID);
            var points = vehicle is { HasFuel: true } ? store.Route(vehicle.Id, request.FromDate, request.ToDate) : [];
            var rows = new List<FuelChartReportResponse>();
            foreach (var point in points)
            {
                var previous = rows.LastOrDefault();
                var km = Math.Round(point.Km - points[0].Km, 2);
                if (!request.IsByTime && previous is not null && previous.Km == km && previous.Fuel == point.Fuel) continue;
                rows.Add(new FuelChartReportResponse { Time = point.Time, VelocityGPS = point.Speed, MachineStatus = point.EngineOn, Km = km, Fuel = point.Fuel });
            }
            return Api.Ok(rows);
        });

        // Gaps between reports longer than MinuteLossSignal minutes, and the silence since the last
        // report of a vehicle that had stopped reporting. Every report carries a GPS fix, so only
        // the GSM (no report) type finds anything.
        app.MapPost("/api/v1/reports/signalloss", (SignalLossRequest request, HttpContext context) =>
        {
            var rows = new List<SignalLossResponse>();
            var minimum = TimeSpan.FromMinutes(Math.Max(request.MinuteLossSignal, 1));
            var vehicles = store.AskedVehicles(Api.User(context, store), request.VehicleIDs, request.CompanyID);
            if (vehicles is null) return Api.Fail<List<SignalLossResponse>>(403);
            foreach (var vehicle in request.Type == 1 ? [] : vehicles)
            {
                var points = store.Route(vehicle.Id, request.FromDate, request.ToDate);
                var gaps = points.Zip(points.Skip(1)).Where(g => g.Second.Time - g.First.Time > minimum).Select(g => (From: g.First, To: g.Second.Time, Back: g.Second)).ToList();
                var last = store.Last(vehicle.Id, request.ToDate);
                var end = request.ToDate < DateTime.Now ? request.ToDate : DateTime.Now;
                if (last is not null && last.Time < store.Now - minimum && end - last.Time > minimum) gaps.Add((last, end, last));
                rows.AddRange(gaps.Select(g => (Start: g.From.Time < request.FromDate ? request.FromDate : g.From.Time, Gap: g)).Select(x => new SignalLossResponse
                {
                    StartTime = x.Start, EndTime = x.Gap.To, TotalTimes = x.Gap.To - x.Start, Status = "GSM", PrivateCode = vehicle.PrivateCode,
                    StartAddress = store.AddressOf(x.Gap.From.Lat, x.Gap.From.Lng, vehicle.CompanyId), EndAddress = store.AddressOf(x.Gap.Back.Lat, x.Gap.Back.Lng, vehicle.CompanyId),
                }));
            }
            return Api.Ok(Numbered(rows.OrderBy(r => r.StartTime), request.PageIndex, request.PageSize, (r, n) => r.OrderNumber = n));
        });

        app.MapPost("/api/v1/reports/fuelconsumptiondaily", (FuelsSummariesRequest request, HttpContext context) =>
        {
            var vehicles = store.AskedVehicles(Api.User(context, store), request.VehicleIDs, request.CompanyID);
            if (vehicles is null) return Api.Fail<List<FuelsSummariesResponse>>(403);
            var rows = vehicles.SelectMany(v => FuelDays(store, v, request.FromDate, request.ToDate)).OrderBy(r => r.Date).ToList();
            return Api.Ok(Numbered(rows, request.PageIndex, request.PageSize, (r, n) => r.OrderNumber = r.RowNumber = n));
        });

        // The daily fuel figures of each vehicle summed over the range.
        app.MapPost("/api/v1/reports/fuelconsumptiontotal", (FuelsSummariesTotalRequest request, HttpContext context) =>
        {
            var rows = new List<FuelsSummariesTotalResponse>();
            var vehicles = store.AskedVehicles(Api.User(context, store), request.VehicleIDs, request.CompanyID);
            if (vehicles is null) return Api.Fail<List<FuelsSummariesTotalResponse>>(403);
            foreach (var vehicle in vehicles)
            {
                var days = FuelDays(store, vehicle, request.FromDate, request.ToDate);
                if (days.Count == 0) continue;
                var litres = days.Sum(d => d.LiterConsumable);
                var (km, minutesOn, minutesOnStop) = (days.Sum(d => d.TotalKmGps), days.Sum(d => d.MinuteOfMachineOn), days.Sum(d => d.MinuteOfMachineOnStop));
                rows.Add(new FuelsSummariesTotalResponse
                {
                    VehiclePlate = vehicle.Plate, StartTime = days[0].StartTime, EndTime = days[^1].EndTime, SumTotalKmGps = Math.Round(km, 2),
                    SumMinuteOfMachineOn = minutesOn, SumActivityTime = days.Sum(d => d.ActivityTime), SumMinuteOfMachineOnStop = minutesOnStop,
                    SumPourCount = days.Sum(d => d.PourCount), SumSuckCount = days.Sum(d => d.SuckCount), SumPourTotal = days.Sum(d => d.PourTotal), SumSuckTotal = days.Sum(d => d.SuckTotal),
                    SumFirstLits = days[0].FirstLits, SumLastLits = days[^1].LastLits, SumLiterConsumable = Math.Round(litres, 2), SumNormsOfGasonline = Store.FuelNorm(vehicle),
                    SumRealNormsOfGasonline = km > 0 ? Math.Round(litres / km * 100, 2) : 0, SumRealNormsOfGasMachineOn = minutesOn > 0 ? Math.Round(litres * 60 / minutesOn, 2) : 0,
                    SumRealNormsOfGasonlineMachineOn = minutesOnStop > 0 ? Math.Round(days.Sum(d => d.RealNormsOfGasonlineMachineOn * d.MinuteOfMachineOnStop) / minutesOnStop, 2) : 0,
                });
            }
            return Api.Ok(Numbered(rows, request.PageIndex, request.PageSize, (r, n) => r.OrderNumber = n));
        });

        // Runs with the engine on (State true) or off lasting at least NumberOfMinutes.
        app.MapPost("/api/v1/reports/machine", (MachineVehicleRequest request, HttpContext context) =>
        {
            var rows = new List<MachineVehicleResponse>();
            var vehicles = store.AskedVehicles(Api.User(context, store), request.VehicleIDs, request.CompanyID);
            if (vehicles is null) return Api.Fail<List<MachineVehicleResponse>>(403);
            foreach (var vehicle in vehicles)
            {
                foreach (var run in RouteAnalysis.Runs(store.Route(vehicle.Id, request.FromDate, request.ToDate), p => p.EngineOn == request.State))
                {
                    if (run.Length.TotalMinutes < Math.Max(request.NumberOfMinutes, 1)) continue;
                    rows.Add(new MachineVehicleResponse
                    {
                        StartTime = run.Start, EndTime = run.End, NumberMinutesTurn = TimeSpan.FromMinutes(Math.Round(run.Length.TotalMinutes)).ToString("c"),
                        FuelConsumed = request.State ? RouteAnalysis.FuelUsed(run.Points) : 0, VehiclePlate = vehicle.Plate,
                        StartAddress = request.IsAddress ? store.AddressOf(run.First.Lat, run.First.Lng, vehicle.CompanyId) : null, EndAddress = request.IsAddress ? store.AddressOf(run.Last.Lat, run.Last.Lng, vehicle.CompanyId) : null,
                    });
                }
            }
            return Api.Ok(Numbered(rows.OrderBy(r => r.StartTime), request.PageIndex, request.PageSize, (r, n) => r.OrderNumber = n));
        });

        // Fuel jumps of at least NumberOfLitter litres, of the kind SearchType (FuelStatusEnum) asks.
        app.MapPost("/api/v1/reports/fuel", (PourFuelReportRequest request, HttpContext context) =>
        {
            var rows = new List<PourFuelReportResponse>();
            var vehicles = store.AskedVehicles(Api.User(context, store), request.VehicleIDs, request.CompanyID);
            if (vehicles is null) return Api.Fail<List<PourFuelReportResponse>>(403);
            foreach (var vehicle in vehicles)
            {
                foreach (var change in RouteAnalysis.FuelChanges(store.Route(vehicle.Id, request.FromDate, request.ToDate)))
                {
                    var kind = change.Litres > 0 ? change.Suspect ? FuelStatusEnum.SUSPECTADDFUEL : FuelStatusEnum.ADDFUEL : change.Suspect ? FuelStatusEnum.SUSPECTOILLEAKAGE : FuelStatusEnum.OILLEAKAGE;
                    if (request.SearchType != (int)FuelStatusEnum.ALL && request.SearchType != (int)kind || Math.Abs(change.Litres) < request.NumberOfLitter) continue;
                    rows.Add(new PourFuelReportResponse { StartTime = change.At.Time, ChangingFuel = change.Litres, CurrentAddress = store.AddressOf(change.At.Lat, change.At.Lng, vehicle.CompanyId), VehiclePlate = vehicle.Plate });
                }
            }
            return Api.Ok(Numbered(rows.OrderBy(r => r.StartTime), request.PageIndex, request.PageSize, (r, n) => r.OrderNumber = n));
        });

        // Half-hour slices of the sensor's readings whose warmest reading is above the asked
        // temperature (-1000 or less: every slice), with the mean temperature and the kilometres.
        app.MapPost("/api/v1/reports/temperature", (TemperatureReportRequest request, HttpContext context) =>
        {
            var threshold = double.TryParse(request.Temperature?.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out var t) ? t : -1000;
            var rows = new List<TemperatureReportResponse>();
            var vehicles = store.AskedVehicles(Api.User(context, store), request.VehicleIDs, request.CompanyID);
            if (vehicles is null) return Api.Fail<List<TemperatureReportResponse>>(403);
            foreach (var vehicle in vehicles.Where(v => v.HasTemperature))
            {
                var slices = store.Route(vehicle.Id, request.FromDate, request.ToDate).Where(p => p.Temperature.HasValue)
                    .GroupBy(p => p.Time.Date.AddMinutes(Math.Floor(p.Time.TimeOfDay.TotalMinutes / 30) * 30));
                foreach (var slice in slices.Select(s => s.ToList()).Where(s => threshold <= -1000 || s.Max(p => p.Temperature.Value) > threshold))
                {
                    rows.Add(new TemperatureReportResponse
                    {
                        StartTime = slice[0].Time, EndTime = slice[^1].Time, Kilometer = Math.Round(RouteAnalysis.OdometerKm(slice), 2), NumberOfSensors = 1,
                        Temperature = Math.Round(slice.Average(p => p.Temperature.Value), 1), FK_VehicleID = vehicle.Id, PrivateCode = vehicle.PrivateCode, VehiclePlate = vehicle.Plate,
                        StartAddress = request.IsAddress ? store.AddressOf(slice[0].Lat, slice[0].Lng, vehicle.CompanyId) : null, EndAddress = request.IsAddress ? store.AddressOf(slice[^1].Lat, slice[^1].Lng, vehicle.CompanyId) : null,
                    });
                }
            }
            return Api.Ok(Numbered(rows.OrderBy(r => r.StartTime), request.PageIndex, request.PageSize, (r, n) => r.OrderNumber = n));
        });

        app.MapPost("/api/v1/reports/temperaturechart", (TemperatureReportChartRequest request, HttpContext context) =>
        {
            var vehicle = store.AskedVehicle(Api.User(context, store), request.VehicleID);
            var points = vehicle is { HasTemperature: true } ? store.Route(vehicle.Id, request.FromDate, request.ToDate) : [];
            return Api.Ok(points.Select(p => new TemperatureReportChartResponse
            {
                Time = p.Time, VelocityGPS = p.Speed, MachineStatus = p.EngineOn, Km = Math.Round(p.Km - points[0].Km, 2), Temperature = (float?)p.Temperature,
            }).ToList());
        });

        // Runs above VelocityMax (or the 80 km/h limit when 0): their length in seconds and metres.
        app.MapPost("/api/v1/reports/speedover", (SpeedOversRequest request, HttpContext context) =>
        {
            var limit = request.VelocityMax > 0 ? request.VelocityMax : RouteAnalysis.SpeedLimit;
            var rows = new List<SpeedOversResponse>();
            var vehicles = store.AskedVehicles(Api.User(context, store), request.VehicleIDs, request.CompanyID);
            if (vehicles is null) return Api.Fail<List<SpeedOversResponse>>(403);
            foreach (var vehicle in vehicles)
            {
                rows.AddRange(RouteAnalysis.Runs(store.Route(vehicle.Id, request.FromDate, request.ToDate), p => p.Speed > limit).Select(run => new SpeedOversResponse
                {
                    PrivateCode = vehicle.PrivateCode, StartTime = run.Start, SpeedOverTotalTime = run.Length.TotalSeconds, SpeedOverDistance = Math.Round(run.Km * 1000),
                    Vmax = run.Points.Max(p => p.Speed), StartAddress = store.AddressOf(run.First.Lat, run.First.Lng, vehicle.CompanyId), EndAddress = store.AddressOf(run.Last.Lat, run.Last.Lng, vehicle.CompanyId),
                }));
            }
            return Api.Ok(Numbered(rows.OrderBy(r => r.StartTime), request.PageIndex, request.PageSize, (r, n) => r.OrderNumber = n));
        });

        // The regulation's speed log: for each minute with reports, the speed at each of its 60
        // seconds, read along straight lines between reports no more than two minutes apart.
        // IsOptionData keeps only the minutes in which the vehicle moved.
        app.MapPost("/api/v1/reports/getqcvn31report", (QCVN31SpeedRequest request, HttpContext context) =>
        {
            var rows = new List<QCVN31SpeedResponse>();
            var vehicles = store.AskedVehicles(Api.User(context, store), request.VehicleIDs, request.CompanyID);
            if (vehicles is null) return Api.Fail<List<QCVN31SpeedResponse>>(403);
            foreach (var vehicle in vehicles)
            {
                var points = store.Route(vehicle.Id, request.FromDate.AddMinutes(-2), request.ToDate.AddMinutes(2));
                var next = 0;
                foreach (var minute in points.Select(p => p.Time.AddTicks(-(p.Time.Ticks % TimeSpan.TicksPerMinute))).Distinct().Where(m => m >= request.FromDate && m <= request.ToDate))
                {
                    var speeds = new int[60];
                    for (var second = 0; second < 60; second++)
                    {
                        var time = minute.AddSeconds(second);
                        while (next < points.Count && points[next].Time <= time) next++;
                        var (before, after) = (next > 0 ? points[next - 1] : null, next < points.Count ? points[next] : null);
                        if (before is null || after is null || after.Time - before.Time > TimeSpan.FromMinutes(2)) speeds[second] = before is not null && time - before.Time < TimeSpan.FromMinutes(1) ? before.Speed : 0;
                        else speeds[second] = (int)Math.Round(before.Speed + (after.Speed - before.Speed) * (time - before.Time).TotalSeconds / (after.Time - before.Time).TotalSeconds);
                    }
                    if (request.IsOptionData && speeds.All(s => s == 0)) continue;
                    rows.Add(new QCVN31SpeedResponse { DT = minute, Velocities = string.Join(",", speeds) });
                }
            }
            return Api.Ok(Numbered(rows.OrderBy(r => r.DT), request.PageIndex, request.PageSize, (r, n) => r.OrderNumber = n));
        });

        // Visits to the company's stations (those of LandmarkIDs, or all) lasting at least
        // NumberOfMinute minutes.
        app.MapPost("/api/v1/reports/station", (StationDetailsRequest request, HttpContext context) =>
        {
            var rows = new List<StationDetailsResponse>();
            var vehicles = store.AskedVehicles(Api.User(context, store), request.VehicleIDs, request.CompanyID);
            if (vehicles is null) return Api.Fail<List<StationDetailsResponse>>(403);
            foreach (var vehicle in vehicles)
            {
                var points = store.Route(vehicle.Id, request.FromDate, request.ToDate);
                foreach (var station in store.AskedStations(vehicle.CompanyId, request.LandmarkIDs))
                {
                    rows.AddRange(RouteAnalysis.Runs(points, p => Inside(station, p)).Where(v => v.Length.TotalMinutes >= Math.Max(request.NumberOfMinute, 1)).Select(visit => new StationDetailsResponse
                    {
                        Name = station.Name, TimeInStation = visit.Start, TimeOutStation = visit.End, IsVideoCam = vehicle.CameraChannels > 0,
                        PeriodInOutStation = $"{(int)visit.Length.TotalHours:00}:{visit.Length.Minutes:00}",
                    }));
                }
            }
            return Api.Ok(Numbered(rows.OrderBy(r => r.TimeInStation), request.PageIndex, request.PageSize, (r, n) => r.OrderNumber = n));
        });

        // Trips (engine on to off) of MinKm to MaxKm kilometres that start at one of the
        // FromPositionIds stations and end at one of the ToPositionIds (an empty list: anywhere);
        // ISChecked asks instead for the trips that touch no station at all.
        app.MapPost("/api/v1/reports/transportbusiness", (TransportBusinessRequest request, HttpContext context) =>
        {
            var rows = new List<TransportBusinessResponse>();
            var vehicles = store.AskedVehicles(Api.User(context, store), request.VehicleIDs, request.CompanyID);
            if (vehicles is null) return Api.Fail<List<TransportBusinessResponse>>(403);
            foreach (var vehicle in vehicles)
            {
                var (from, to, all) = (store.AskedStations(vehicle.CompanyId, request.FromPositionIds), store.AskedStations(vehicle.CompanyId, request.ToPositionIds), store.AskedStations(vehicle.CompanyId, null));
                foreach (var trip in RouteAnalysis.Runs(store.Route(vehicle.Id, request.FromDate, request.ToDate), p => p.EngineOn))
                {
                    var km = RouteAnalysis.GpsKm(trip.Points);
                    if (km < request.MinKm || request.MaxKm > 0 && km > request.MaxKm) continue;
                    var matches = request.ISChecked
                        ? !trip.Points.Any(p => all.Any(s => Inside(s, p)))
                        : (string.IsNullOrEmpty(request.FromPositionIds) || from.Any(s => Inside(s, trip.First))) && (string.IsNullOrEmpty(request.ToPositionIds) || to.Any(s => Inside(s, trip.Last)));
                    if (matches) rows.Add(Trip(store, vehicle, trip));
                }
            }
            return Api.Ok(Numbered(rows.OrderBy(r => r.StartTime), request.PageIndex, request.PageSize, (r, n) => r.OrderNumber = n));
        });

        // The AI camera's behaviour events, one row each, matching the filter.
        app.MapPost("/api/v1/aicamreports/getdetail", (ImageStorageRequest request, HttpContext context) =>
        {
            var events = AiCamEvents(store, Api.User(context, store), request.CompanyID, request.FromDate, request.ToDate, request.VehicleGroup, request.VehiclePlates, request.Drivers, request.BehaviorType, request.MinSpeed, request.MaxSpeed);
            if (events is null) return Api.Fail<List<ImageStorageResponse>>(403);
            return Api.Ok(Api.Page(events.Select(e => (Event: e, Vehicle: store.Vehicles.First(v => v.Id == e.VehicleId))).Select(x => new ImageStorageResponse
            {
                Id = x.Event.Id, VehiclePlate = x.Vehicle.Plate, PrivateCode = x.Vehicle.PrivateCode, DriverName = store.Drivers.FirstOrDefault(d => d.Id == x.Event.DriverId)?.Name,
                Time = x.Event.Time, BehaviorType = x.Event.Type, Speed = x.Event.Speed, Latitude = x.Event.Lat, Longitude = x.Event.Lng,
                Address = store.AddressOf(x.Event.Lat, x.Event.Lng, x.Vehicle.CompanyId), Channel = x.Event.Channel,
            }), request.PageIndex, request.PageSize));
        });

        // The same events counted per vehicle, driver, day and behaviour.
        app.MapPost("/api/v1/aicamreports/getsummary", (ImageStatisticsRequest request, HttpContext context) =>
        {
            var events = AiCamEvents(store, Api.User(context, store), request.CompanyID, request.FromDate, request.ToDate, request.VehicleGroup, request.VehiclePlates, request.Drivers, request.BehaviorType, request.MinSpeed, request.MaxSpeed);
            if (events is null) return Api.Fail<List<ImageStatisticsResponse>>(403);
            return Api.Ok(events.GroupBy(e => (e.VehicleId, e.DriverId, e.Time.Date, e.Type)).Select(g => new ImageStatisticsResponse
            {
                VehicleName = store.Vehicles.First(v => v.Id == g.Key.VehicleId).PrivateCode, DriverName = store.Drivers.FirstOrDefault(d => d.Id == g.Key.DriverId)?.Name,
                Date = g.Key.Date, BehaviorType = g.Key.Type, CountViolation = g.Count(),
            }).ToList());
        });
    }

    /// <summary>
    /// The page of the rows, numbered from 1 in the page's order.
    /// </summary>
    private static List<T> Numbered<T>(IEnumerable<T> rows, int pageIndex, int pageSize, Action<T, int> number)
    {
        var page = Api.Page(rows, pageIndex, pageSize);
        for (var i = 0; i < page.Count; i++) number(page[i], i + 1);
        return page;
    }

    /// <summary>
    /// A trip's row: its ends, time, GPS and odometer kilometres, fuel used and by the norm.
    /// </summary>
    internal static TransportBusinessResponse Trip(Store store, VehicleData vehicle, Run trip)
    {
        var km = RouteAnalysis.GpsKm(trip.Points);
        return new TransportBusinessResponse
        {
            StartAddress = store.AddressOf(trip.First.Lat, trip.First.Lng, vehicle.CompanyId), EndAddress = store.AddressOf(trip.Last.Lat, trip.Last.Lng, vehicle.CompanyId), StartTime = trip.Start, EndTime = trip.End,
            TotalTime = (int)Math.Round(trip.Length.TotalMinutes), TotalKmGps = Math.Round(km, 2), KmOfPulseMechanical = Math.Round(RouteAnalysis.OdometerKm(trip.Points), 2),
            UseFuel = RouteAnalysis.FuelUsed(trip.Points), ConstantNorms = Store.FuelNorm(vehicle), Norms = Math.Round(km * Store.FuelNorm(vehicle) / 100, 2), VehiclePlate = vehicle.Plate,
        };
    }

    private static bool Inside(LandmarkData station, RoutePoint point) => Store.DistanceKm(station.Lat, station.Lng, point.Lat, point.Lng) * 1000 <= station.Radius;

    /// <summary>
    /// One row per vehicle (with a fuel sensor) and day: engine and driving minutes, pours and
    /// drains, the tank at the start and end, litres used and the real norms against the set one.
    /// </summary>
    private static List<FuelsSummariesResponse> FuelDays(Store store, VehicleData vehicle, DateTime from, DateTime to)
    {
        if (!vehicle.HasFuel) return [];
        var rows = new List<FuelsSummariesResponse>();
        foreach (var day in store.Route(vehicle.Id, from, to).GroupBy(p => p.Time.Date))
        {
            var points = day.ToList();
            var changes = RouteAnalysis.FuelChanges(points).Where(c => !c.Suspect).ToList();
            var engineOn = RouteAnalysis.Runs(points, p => p.EngineOn);
            var km = RouteAnalysis.GpsKm(points);
            var litres = RouteAnalysis.FuelUsed(points);
            var minutesOn = (int)RouteAnalysis.Duration(points, p => p.EngineOn).TotalMinutes;
            var minutesOnStop = (int)RouteAnalysis.Duration(points, p => p.EngineOn && p.Speed == 0).TotalMinutes;
            var idleLitres = points.Zip(points.Skip(1)).Where(g => g.First.EngineOn && g.First.Speed == 0 && g.Second.Speed == 0 && g.First.Fuel > g.Second.Fuel).Sum(g => g.First.Fuel.Value - g.Second.Fuel.Value);
            rows.Add(new FuelsSummariesResponse
            {
                Date = day.Key, StartTime = engineOn.Count > 0 ? engineOn[0].Start : points[0].Time, EndTime = engineOn.Count > 0 ? engineOn[^1].End : points[^1].Time,
                TotalKmGps = Math.Round(km, 2), MinuteOfMachineOn = minutesOn, ActivityTime = (int)RouteAnalysis.Duration(points, p => p.Speed > 0).TotalMinutes, MinuteOfMachineOnStop = minutesOnStop,
                PourCount = changes.Count(c => c.Litres > 0), PourTotal = Math.Round(changes.Where(c => c.Litres > 0).Sum(c => c.Litres), 1),
                SuckCount = changes.Count(c => c.Litres < 0), SuckTotal = Math.Round(-changes.Where(c => c.Litres < 0).Sum(c => c.Litres), 1),
                FirstLits = points[0].Fuel ?? 0, LastLits = points[^1].Fuel ?? 0, LiterConsumable = litres, NormsOfGasonline = Store.FuelNorm(vehicle),
                RealNormsOfGasonline = km > 0 ? Math.Round(litres / km * 100, 2) : 0, RealNormsOfGasMachineOn = minutesOn > 0 ? Math.Round(litres * 60 / minutesOn, 2) : 0,
                RealNormsOfGasonlineMachineOn = minutesOnStop > 0 ? Math.Round(idleLitres * 60 / minutesOnStop, 2) : 0,
                VehiclePlate = vehicle.Plate, FK_VehicleID = vehicle.Id, PrivateCode = vehicle.PrivateCode,
            });
        }
        return rows;
    }

    /// <summary>
    /// The AI camera events of the user's (or the asked) company in the range, narrowed by vehicle
    /// groups, plates, drivers (id, code or name), behaviours (flags; 0 is all) and speed; null
    /// when the company is not the user's.
    /// </summary>
    private static List<AiCamEvent> AiCamEvents(Store store, UserData user, int companyId, DateTime from, DateTime to, List<int> groups, List<string> plates, List<string> drivers, int behaviours, int? minSpeed, int? maxSpeed)
    {
        var vehicles = store.AskedVehicles(user, null, companyId)?
            .Where(v => (groups is not { Count: > 0 } || v.GroupIds.Any(groups.Contains)) && (plates is not { Count: > 0 } || plates.Contains(v.Plate, StringComparer.OrdinalIgnoreCase) || plates.Contains(v.PrivateCode, StringComparer.OrdinalIgnoreCase)))
            .Select(v => v.Id).ToList();
        if (vehicles is null) return null;
        var driverIds = drivers is { Count: > 0 }
            ? store.Drivers.Where(d => drivers.Any(x => x == d.Id.ToString() || string.Equals(x, d.EmployeeCode, StringComparison.OrdinalIgnoreCase) || string.Equals(x, d.Name, StringComparison.OrdinalIgnoreCase))).Select(d => d.Id).ToList()
            : null;
        return store.AiCamEvents.Where(e => vehicles.Contains(e.VehicleId) && e.Time >= from && e.Time <= to && (driverIds is null || driverIds.Contains(e.DriverId))
            && (behaviours == 0 || (behaviours & (int)e.Type) != 0) && (minSpeed is null || e.Speed >= minSpeed) && (maxSpeed is null || e.Speed <= maxSpeed)).OrderBy(e => e.Time).ToList();
    }
}
