namespace SylaLor.Server;

/// <summary>
/// Vehicle and passenger alerts, found in the route points at seeding (speeding, engine on while
/// parked, door open, signal loss, temperature out of range, passengers) or sent later (SOS), and
/// each user's alert subscriptions.
/// </summary>
public partial class Store
{
    public const int AlertNew = 0, AlertRead = 1, AlertHandled = 2;
    public const int AlertSpeeding = 1, AlertEngineParked = 2, AlertSignalLoss = 3, AlertDoorOpen = 4, AlertTemperature = 5, AlertSos = 6;
    public const int AlertPassengerLeft = 101, AlertPassengerOver = 102;

    /// <summary>
    /// Above this a refrigerated vehicle's temperature is out of range.
    /// </summary>
    public const double MaxTemperature = -15;

    public static readonly List<AlertTypeData> AlertTypes =
    [
        new(AlertSpeeding, "Quá tốc độ", "alert/overspeed.png", false),
        new(AlertEngineParked, "Dừng đỗ nổ máy", "alert/engine_parked.png", false),
        new(AlertSignalLoss, "Mất tín hiệu", "alert/signal_loss.png", false),
        new(AlertDoorOpen, "Mở cửa khi dừng", "alert/door_open.png", false),
        new(AlertTemperature, "Nhiệt độ vượt ngưỡng", "alert/temperature.png", false),
        new(AlertSos, "SOS", "alert/sos.png", false),
        new(AlertPassengerLeft, "Hành khách còn trên xe khi tắt máy", "alert/passenger_left.png", true),
        new(AlertPassengerOver, "Chở quá số người quy định", "alert/passenger_over.png", true),
    ];

    public List<AlertData> Alerts { get; } = [];
    public List<AlertConfigData> AlertConfigs { get; } = [];

    /// <summary>
    /// The coaches: vehicles of a group named "Xe khách" carry passengers.
    /// </summary>
    public bool CarriesPassengers(VehicleData vehicle) => Groups.Any(g => vehicle.GroupIds.Contains(g.Id) && g.Name == "Xe khách");

    /// <summary>
    /// The alert types a company's vehicles can raise: temperature only with a sensor, passenger
    /// alerts only with coaches.
    /// </summary>
    public List<AlertTypeData> CompanyAlertTypes(int companyId)
    {
        var vehicles = Vehicles.Where(v => v.CompanyId == companyId).ToList();
        return AlertTypes.Where(t => t.IsPassenger ? vehicles.Any(CarriesPassengers) : t.Id != AlertTemperature || vehicles.Any(v => v.HasTemperature)).ToList();
    }

    /// <summary>
    /// Whether the user's subscriptions let the alert through: without any, every alert does; SOS
    /// always does; otherwise one subscription must name its type, its vehicle (none named means
    /// all) and a receive time window holding its time of day.
    /// </summary>
    public bool Receives(UserData user, AlertData alert)
    {
        var configs = AlertConfigs.Where(c => c.UserId == user.Id).ToList();
        return configs.Count == 0 || alert.TypeId == AlertSos || configs.Any(c =>
            Ids(c.AlertTypeIds).Contains(alert.TypeId)
            && (Ids(c.VehicleIds).Count == 0 || Ids(c.VehicleIds).Contains(alert.VehicleId))
            && InReceiveTimes(c.ReceiveTimes, alert.StartTime.TimeOfDay));
    }

    /// <summary>
    /// The numbers of a comma-separated list; null when an entry is not a number.
    /// </summary>
    public static List<long> Ids(string list)
    {
        var parts = (list ?? string.Empty).Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
        var ids = parts.Select(s => long.TryParse(s, out var id) ? id : -1).ToList();
        return ids.Contains(-1) ? null : ids;
    }

    /// <summary>
    /// Receive times are comma-separated "HH:mm-HH:mm" windows (e.g. "06:00-12:00,13:30-18:00");
    /// empty means the whole day and a window may run past midnight. Null when malformed.
    /// </summary>
    public static List<(TimeSpan From, TimeSpan To)> ReceiveWindows(string receiveTimes)
    {
        var windows = new List<(TimeSpan, TimeSpan)>();
        foreach (var part in (receiveTimes ?? string.Empty).Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
        {
            var ends = part.Split('-', StringSplitOptions.TrimEntries);
            if (ends.Length != 2 || !TimeSpan.TryParseExact(ends[0], @"hh\:mm", null, out var from) || !TimeSpan.TryParseExact(ends[1], @"hh\:mm", null, out var to)) return null;
            windows.Add((from, to));
        }
        return windows;
    }

    public static bool InReceiveTimes(string receiveTimes, TimeSpan time)
    {
        var windows = ReceiveWindows(receiveTimes);
        return windows is null || windows.Count == 0 || windows.Any(w => w.From <= w.To ? time >= w.From && time <= w.To : time >= w.From || time <= w.To);
    }

    public AlertData AddAlert(VehicleData vehicle, int typeId, RoutePoint at, DateTime? end, string content, int speed = 0)
    {
        var alert = new AlertData
        {
            Id = Alerts.Count == 0 ? 1 : Alerts.Max(a => a.Id) + 1, CompanyId = vehicle.CompanyId, VehicleId = vehicle.Id, DriverId = vehicle.DriverId, TypeId = typeId,
            StartTime = at.Time, EndTime = end, Lat = at.Lat, Lng = at.Lng, Speed = speed == 0 ? at.Speed : speed, Content = content,
        };
        Alerts.Add(alert);
        return alert;
    }

    /// <summary>
    /// Finds the alerts in each vehicle's three days of reports. Older alerts are read or handled,
    /// most of today's are still new.
    /// </summary>
    private void SeedAlerts()
    {
        var signalGap = TimeSpan.FromMinutes(10);
        foreach (var vehicle in Vehicles)
        {
            var random = new Random((int)vehicle.Id * 13);
            var points = Route(vehicle.Id, DateTime.MinValue, Now);
            var plate = vehicle.Plate;
            foreach (var run in RouteAnalysis.Runs(points, p => p.Speed > RouteAnalysis.SpeedLimit))
            {
                var top = run.Points.MaxBy(p => p.Speed).Speed;
                AddAlert(vehicle, AlertSpeeding, run.First, run.End, $"Xe {plate} chạy {top} km/h, vượt tốc độ cho phép {RouteAnalysis.SpeedLimit} km/h", top);
            }
            foreach (var run in RouteAnalysis.Runs(points, p => p.EngineOn && p.Speed == 0).Where(r => r.Length >= TimeSpan.FromMinutes(10)))
            {
                AddAlert(vehicle, AlertEngineParked, run.First, run.End, $"Xe {plate} dừng đỗ nổ máy {run.Length.TotalMinutes:0} phút");
            }
            foreach (var run in RouteAnalysis.Runs(points, p => p.DoorOpen).Where(r => r.Length >= TimeSpan.FromMinutes(15)))
            {
                AddAlert(vehicle, AlertDoorOpen, run.First, run.End, $"Xe {plate} mở cửa {run.Length.TotalMinutes:0} phút khi đang dừng");
            }
            foreach (var run in RouteAnalysis.Runs(points, p => p.Temperature > MaxTemperature).Where(r => r.Length >= TimeSpan.FromMinutes(30)))
            {
                AddAlert(vehicle, AlertTemperature, run.First, run.End, $"Xe {plate} có nhiệt độ {run.Points.Max(p => p.Temperature):0.0}°C, vượt ngưỡng {MaxTemperature}°C");
            }
            for (var i = 1; i < points.Count; i++)
            {
                if (points[i].Time - points[i - 1].Time > signalGap) AddAlert(vehicle, AlertSignalLoss, points[i - 1], points[i].Time, $"Xe {plate} mất tín hiệu từ {points[i - 1].Time:HH:mm dd/MM/yyyy}");
            }
            if (points.Count > 0 && Now - points[^1].Time > signalGap) AddAlert(vehicle, AlertSignalLoss, points[^1], null, $"Xe {plate} mất tín hiệu từ {points[^1].Time:HH:mm dd/MM/yyyy}");
            if (CarriesPassengers(vehicle))
            {
                foreach (var run in RouteAnalysis.Runs(points, p => !p.EngineOn).Where(_ => random.Next(3) == 0))
                {
                    AddAlert(vehicle, AlertPassengerLeft, run.First, null, $"Phát hiện hành khách còn trên xe {plate} sau khi tắt máy").IsPassenger = true;
                }
                foreach (var run in RouteAnalysis.Runs(points, p => p.Speed > 0).Where(_ => random.Next(4) == 0))
                {
                    AddAlert(vehicle, AlertPassengerOver, run.First, null, $"Xe {plate} chở {30 + random.Next(1, 6)} người, vượt 29 chỗ cho phép").IsPassenger = true;
                }
            }
        }
        var handlers = Users.Where(u => u.UserType != Entities.Enums.UserType.Driver).GroupBy(u => u.CompanyId).ToDictionary(g => g.Key, g => g.First().UserName);
        var statusRandom = new Random(7);
        foreach (var alert in Alerts)
        {
            var roll = statusRandom.Next(10);
            if (alert.StartTime.Date == Now.Date && roll < 8) continue;
            alert.Status = alert.StartTime.Date < Now.Date && roll < 6 ? AlertHandled : AlertRead;
            if (alert.Status != AlertHandled) continue;
            alert.ProcessContent = "Đã liên hệ lái xe, lái xe xác nhận và xử lý";
            alert.ProcessUser = handlers.GetValueOrDefault(alert.CompanyId);
            alert.ProcessTime = alert.StartTime.AddMinutes(20 + roll * 5);
        }

        // The administrator receives every alert type of every vehicle around the clock.
        var admin = FindUser("admin");
        AlertConfigs.Add(new AlertConfigData
        {
            Id = 1, UserId = admin.Id, CompanyId = admin.CompanyId,
            AlertTypeIds = string.Join(",", CompanyAlertTypes(admin.CompanyId).Select(t => t.Id)),
            VehicleIds = string.Join(",", Vehicles.Where(v => v.CompanyId == admin.CompanyId).Select(v => v.Id)),
            ReceiveTimes = "00:00-23:59",
        });
    }
}

public record AlertTypeData(int Id, string Name, string Icon, bool IsPassenger);

public class AlertData
{
    public int Id { get; set; }
    public int CompanyId { get; set; }
    public long VehicleId { get; set; }
    public int DriverId { get; set; }
    public int TypeId { get; set; }
    public bool IsPassenger { get; set; }
    public DateTime StartTime { get; set; }
    public DateTime? EndTime { get; set; }
    public double Lat { get; set; }
    public double Lng { get; set; }
    public int Speed { get; set; }
    public string Content { get; set; }
    public int Status { get; set; }
    public string ProcessContent { get; set; }
    public string ProcessUser { get; set; }
    public DateTime? ProcessTime { get; set; }
}

/// <summary>
/// One alert subscription of a user: comma-separated type and vehicle ids and receive times.
/// </summary>
public class AlertConfigData
{
    public int Id { get; set; }
    public Guid UserId { get; set; }
    public int CompanyId { get; set; }
    public string AlertTypeIds { get; set; }
    public string VehicleIds { get; set; }
    public string ReceiveTimes { get; set; }
}
