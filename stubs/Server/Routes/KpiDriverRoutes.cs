/*
 * Works out driver scores with Score, which adds up the Store.Route points of the driver's
 * vehicles through RouteAnalysis. The ranking and the day and hour series call Score once for each
 * day or hour. The "before" figures use a range of the same length that ends one tick before the
 * asked range starts. TryRange reads the asked days first, and every score route needs it to
 * succeed. The sound route builds a WAV file in memory: 0.6 s of 16-bit mono PCM at 8000 samples a
 * second, so 4800 samples.
 */
using System.Globalization;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;

namespace SylaLor.Server.Routes;

/// <summary>
/// IKpiDriverService: the signed-in driver's scores (UserData.DriverId), computed from the route
/// points of the vehicles the driver drives. Safety loses points per 100 km for each violation
/// (speeding 5, sudden acceleration, braking or turn 2, more than 4 h without a break or 10 h a day
/// 10); economy loses a point per 100 km for each minute idling with the engine on and 3 for each
/// sudden acceleration; the summary is their mean. Days are sent as dd/MM/yyyy text.
/// </summary>
public static class KpiDriverRoutes
{
    private static readonly Dictionary<ViolationType, (string Vi, string En, string ContentVi, string ContentEn)> Names = new()
    {
        [ViolationType.OverSpeed] = ("Quá tốc độ", "Speeding", $"Xe chạy quá {RouteAnalysis.SpeedLimit} km/h", $"Driving above {RouteAnalysis.SpeedLimit} km/h"),
        [ViolationType.SuddenAcceleration] = ("Tăng tốc đột ngột", "Sudden acceleration", "Tốc độ tăng từ 45 km/h trở lên trong vòng 2 phút", "Speed rising by 45 km/h or more within 2 minutes"),
        [ViolationType.SuddenDeceleration] = ("Phanh gấp", "Harsh braking", "Tốc độ giảm từ 45 km/h trở lên trong vòng 2 phút", "Speed falling by 45 km/h or more within 2 minutes"),
        [ViolationType.TurnQuickly] = ("Đánh lái gấp", "Sharp turn", "Đổi hướng từ 19° trở lên khi chạy từ 60 km/h", "Turning 19° or more at 60 km/h or faster"),
        [ViolationType.DrivingContinuous4h] = ("Lái xe liên tục quá 4 giờ", "Over 4 hours without a break", "Lái xe quá 4 giờ không nghỉ 15 phút", "Driving over 4 hours without a 15-minute break"),
        [ViolationType.DrivingInDay10h] = ("Lái xe quá 10 giờ trong ngày", "Over 10 hours a day", "Tổng thời gian lái trong ngày quá 10 giờ", "Driving more than 10 hours in a day"),
    };

    public static void Map(WebApplication app, Store store)
    {
        // Every driver of the company who drove in the range, best mean daily score first; the
        // average rank is the mean of the driver's places among that day's drivers.
        app.MapPost("/api/v1/kpidriver/getdriverranking", (KpiDriverRankDataByMonthRequest request, HttpContext context) =>
        {
            var user = Api.User(context, store);
            var companyId = request.CompanyID > 0 ? request.CompanyID : user.CompanyId;
            if (companyId != user.CompanyId && !user.IsSupport || !TryRange(request.FromDate, request.ToDate, out var from, out var to)) return Api.Fail<List<KpiDriverRankDataByMonthResponse>>(400);
            var days = Enumerable.Range(0, (int)(to - from).TotalDays + 1).Select(i => from.AddDays(i)).Where(d => d <= to).ToList();
            var daily = store.Drivers.Where(d => d.CompanyId == companyId)
                .SelectMany(d => days.Select(day => (Driver: d, Day: day, Kpi: Score(store, d.Id, day, day.AddDays(1).AddTicks(-1))))).Where(x => x.Kpi is not null)
                .GroupBy(x => x.Day).SelectMany(g => g.OrderByDescending(x => x.Kpi.Summary).Select((x, place) => (x.Driver, x.Kpi, Place: place + 1))).ToList();
            var rows = daily.GroupBy(x => x.Driver).Select(g => new KpiDriverRankDataByMonthResponse
            {
                DriverName = g.Key.Name, AvatarDisplay = g.Key.Name.Split(' ')[^1][..1], AverageScore = Math.Round(g.Average(x => x.Kpi.Summary), 1),
                AverageRank = (int)Math.Round(g.Average(x => x.Place)), IsVisibleViewButton = g.Key.Id == user.DriverId,
            }).OrderByDescending(r => r.AverageScore).ToList();
            for (var i = 0; i < rows.Count; i++) rows[i].STT = i + 1;
            return Api.Ok(rows);
        });

        // The driver's scores over the range against the range before it, and each day's scores.
        app.MapPost("/api/v1/kpidriver/getdrivermonthkpi", (KpiDriverPointMeDataByMonthRequest request, HttpContext context) =>
        {
            var driverId = Api.User(context, store).DriverId;
            if (driverId == 0 || !TryRange(request.FromDate, request.ToDate, out var from, out var to)) return Api.Fail<KpiDriverPointMeDataByMonthResponse>(403);
            var (kpi, before) = (Score(store, driverId, from, to), Score(store, driverId, from - (to - from), from.AddTicks(-1)));
            var english = request.LanguageID == 2;
            var datas = Enumerable.Range(0, (int)(to - from).TotalDays + 1).Select(i => from.AddDays(i)).Where(d => d <= to)
                .Select(day => (Day: day, Kpi: Score(store, driverId, day, day.AddDays(1).AddTicks(-1)))).Where(x => x.Kpi is not null)
                .Select(x => new KpiDriverPointData { Date = x.Day, RankScore = x.Kpi.Summary, SafeScore = x.Kpi.Safe, EcoScore = x.Kpi.Eco, SummaryRankName = RankName(x.Kpi.Summary, english) }).ToList();
            return Api.Ok(new KpiDriverPointMeDataByMonthResponse
            {
                SummaryScore = kpi?.Summary ?? 0, SummaryRankName = kpi is null ? null : RankName(kpi.Summary, english), PercentBeforeSummaryScore = Change(kpi?.Summary, before?.Summary),
                SafeScore = kpi?.Safe ?? 0, SafeRankName = kpi is null ? null : RankName(kpi.Safe, english), PercentBeforeSafeScore = Change(kpi?.Safe, before?.Safe),
                EcoScore = kpi?.Eco ?? 0, EcoRankName = kpi is null ? null : RankName(kpi.Eco, english), PercentBeforeEcoScore = Change(kpi?.Eco, before?.Eco),
                Datas = datas,
            });
        });

        // One day: its scores, what cost safety and economy points, and each hour's scores.
        app.MapPost("/api/v1/kpidriver/getdriverkpichart", (KpiDriverDataByDayRequest request, HttpContext context) =>
        {
            var driverId = Api.User(context, store).DriverId;
            if (driverId == 0 || !TryRange(request.Date, request.Date, out var from, out var to)) return Api.Fail<KpiDriverDataByDayResponse>(403);
            var english = request.LanguageID == 2;
            var kpi = Score(store, driverId, from, to);
            var hours = Enumerable.Range(0, 24).Select(h => (Hour: from.AddHours(h), Kpi: Score(store, driverId, from.AddHours(h), from.AddHours(h + 1).AddTicks(-1)))).Where(x => x.Kpi is not null);
            string Times(int count) => english ? $"{count} times" : $"{count} lần";
            return Api.Ok(new KpiDriverDataByDayResponse
            {
                SummaryScore = kpi?.Summary ?? 0, SummaryRankName = kpi is null ? null : RankName(kpi.Summary, english), SafeScore = kpi?.Safe ?? 0, EcoScore = kpi?.Eco ?? 0,
                SafeInfos = kpi is null ? [] : Infos(kpi, english),
                EcoInfos = kpi is null ? [] :
                [
                    new ViolateInfo { Name = english ? "Idling with the engine on" : "Nổ máy khi dừng", Value = kpi.IdleMinutes, ValueDisplay = english ? $"{kpi.IdleMinutes} minutes" : $"{kpi.IdleMinutes} phút" },
                    new ViolateInfo { Name = Name(ViolationType.SuddenAcceleration, english), Value = kpi.Counts[ViolationType.SuddenAcceleration], ValueDisplay = Times(kpi.Counts[ViolationType.SuddenAcceleration]) },
                ],
                Datas = hours.Select(x => new KpiDriverPointData { Date = x.Hour, RankScore = x.Kpi.Summary, SafeScore = x.Kpi.Safe, EcoScore = x.Kpi.Eco, SummaryRankName = RankName(x.Kpi.Summary, english) }).ToList(),
            });
        });

        // The driver's scores over the range against the range before it, and the violations.
        app.MapPost("/api/v1/kpidriver/getdriversummary", (KpiDriverPointDataByGeneralRequest request, HttpContext context) =>
        {
            var driverId = Api.User(context, store).DriverId;
            if (driverId == 0 || !TryRange(request.FromDate, request.ToDate, out var from, out var to)) return Api.Fail<KpiDriverPointDataByGeneralResponse>(403);
            var (kpi, before) = (Score(store, driverId, from, to), Score(store, driverId, from - (to - from), from.AddTicks(-1)));
            var english = request.LanguageID == 2;
            return Api.Ok(new KpiDriverPointDataByGeneralResponse
            {
                DriverId = driverId, ViolateInfos = kpi is null ? [] : Infos(kpi, english),
                SummaryScore = kpi?.Summary ?? 0, SummaryRankName = kpi is null ? null : RankName(kpi.Summary, english), PercentBeforeSummaryScore = Change(kpi?.Summary, before?.Summary),
                SafeScore = kpi?.Safe ?? 0, SafeRankName = kpi is null ? null : RankName(kpi.Safe, english), PercentBeforeSafeScore = Change(kpi?.Safe, before?.Safe),
                EcoScore = kpi?.Eco ?? 0, EcoRankName = kpi is null ? null : RankName(kpi.Eco, english), PercentBeforeEcoScore = Change(kpi?.Eco, before?.Eco),
            });
        });

        // Each violation the scores count, with what it means and its warning sound.
        app.MapGet("/api/v1/kpidriver/getalertsoundlist", ([Microsoft.AspNetCore.Mvc.FromQuery] int languageID, HttpContext context) =>
            Api.Ok(Names.Select(n => new KpiDriverTutorialDataByGeneralResponse
            {
                AlertName = languageID == 2 ? n.Value.En : n.Value.Vi, Content = languageID == 2 ? n.Value.ContentEn : n.Value.ContentVi,
                SoundPath = $"{context.Request.Scheme}://{context.Request.Host}/sounds/kpi/{n.Key}.wav",
            }).ToList()));

        // A short tone per violation, higher for each kind.
        app.MapGet("/sounds/kpi/{kind}.wav", (string kind) =>
        {
            if (!Enum.TryParse<ViolationType>(kind, out var type)) return Results.NotFound();
            const int rate = 8000;
            var samples = Enumerable.Range(0, rate * 6 / 10).Select(i => (short)(Math.Sin(2 * Math.PI * (440 + 110 * (int)type) * i / rate) * 8000)).ToList();
            using var stream = new MemoryStream();
            using var writer = new BinaryWriter(stream);
            writer.Write("RIFF"u8);
            writer.Write(36 + samples.Count * 2);
            writer.Write("WAVEfmt "u8);
            writer.Write(16);
            writer.Write((short)1);
            writer.Write((short)1);
            writer.Write(rate);
            writer.Write(rate * 2);
            writer.Write((short)2);
            writer.Write((short)16);
            writer.Write("data"u8);
            writer.Write(samples.Count * 2);
            samples.ForEach(writer.Write);
            writer.Flush();
            return Results.File(stream.ToArray(), "audio/wav");
        });

        // The newest alerts of the driver's vehicles while the driver drove them.
        app.MapPost("/api/v1/alert/getalertnewest", (KpiDriverAlertDataByGeneralRequest request, HttpContext context) =>
        {
            var user = Api.User(context, store);
            var driver = store.Drivers.FirstOrDefault(d => d.Id == (request.DriverId > 0 ? request.DriverId : user.DriverId));
            if (driver is null || user.DriverId > 0 && driver.Id != user.DriverId || driver.CompanyId != user.CompanyId && !user.IsSupport) return Api.Fail<List<AlertOnlineDetailResponse>>(403);
            return Api.Ok(store.Alerts.Where(a => a.DriverId == driver.Id && !a.IsPassenger && a.StartTime <= DateTime.Now).OrderByDescending(a => a.StartTime).Take(10)
                .Select(a => (Alert: a, Type: Store.AlertTypes.First(t => t.Id == a.TypeId)))
                .Select(x => new AlertOnlineDetailResponse { AlertName = x.Type.Name, Content = x.Alert.Content, IconMobile = x.Type.Icon, StartTime = x.Alert.StartTime }).ToList());
        });
    }

    /// <summary>
    /// A driver's figures over a time range; null when the driver drove less than a kilometre.
    /// </summary>
    private record Kpi(double Km, int IdleMinutes, Dictionary<ViolationType, int> Counts, double Safe, double Eco, double Summary);

    private static Kpi Score(Store store, int driverId, DateTime from, DateTime to)
    {
        var points = store.Vehicles.Where(v => v.DriverId == driverId && store.Drivers.Any(d => d.Id == driverId && d.CompanyId == v.CompanyId))
            .Select(v => store.Route(v.Id, from, to)).ToList();
        var km = points.Sum(RouteAnalysis.OdometerKm);
        if (km < 1) return null;
        var counts = Enum.GetValues<ViolationType>().ToDictionary(t => t, _ => 0);
        foreach (var violation in points.SelectMany(RouteAnalysis.Violations)) counts[violation.Type]++;
        var idle = (int)points.Sum(p => RouteAnalysis.Duration(p, x => x.EngineOn && x.Speed == 0).TotalMinutes);
        var safetyCost = counts[ViolationType.OverSpeed] * 5 + (counts[ViolationType.SuddenAcceleration] + counts[ViolationType.SuddenDeceleration] + counts[ViolationType.TurnQuickly]) * 2
            + (counts[ViolationType.DrivingContinuous4h] + counts[ViolationType.DrivingInDay10h]) * 10;
        var safe = Math.Round(Math.Clamp(100 - safetyCost * 100 / km, 0, 100), 1);
        var eco = Math.Round(Math.Clamp(100 - (idle + counts[ViolationType.SuddenAcceleration] * 3) * 100 / km, 0, 100), 1);
        return new Kpi(km, idle, counts, safe, eco, Math.Round((safe + eco) / 2, 1));
    }

    private static List<ViolateInfo> Infos(Kpi kpi, bool english) => kpi.Counts.Where(c => c.Value > 0)
        .Select(c => new ViolateInfo { Name = Name(c.Key, english), Value = c.Value, ValueDisplay = english ? $"{c.Value} times" : $"{c.Value} lần" }).ToList();

    private static string Name(ViolationType type, bool english) => english ? Names[type].En : Names[type].Vi;

    private static string RankName(double score, bool english) => score switch
    {
        >= 90 => english ? "Excellent" : "Xuất sắc",
        >= 80 => english ? "Good" : "Tốt",
        >= 65 => english ? "Fair" : "Khá",
        >= 50 => english ? "Average" : "Trung bình",
        _ => english ? "Poor" : "Yếu",
    };

    /// <summary>
    /// The change against the previous range in percent; 0 without a previous score.
    /// </summary>
    private static double Change(double? now, double? before) => now is null || before is not > 0 ? 0 : Math.Round((now.Value - before.Value) / before.Value * 100, 1);

    /// <summary>
    /// The days of two dd/MM/yyyy texts, from the first's start to the second's end.
    /// </summary>
    private static bool TryRange(string fromDay, string toDay, out DateTime from, out DateTime to)
    {
        to = default;
        if (!DateTime.TryParseExact(fromDay, "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out from)
            || !DateTime.TryParseExact(toDay, "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out var last) || last < from) return false;
        to = last.AddDays(1).AddTicks(-1);
        return true;
    }
}
