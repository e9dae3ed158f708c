using System.Collections.Concurrent;
using System.Reflection;
using SylaLor.Entities.Constants;
using SylaLor.Entities.Enums;

namespace SylaLor.Server;

/// <summary>
/// The server's in-memory data, seeded at start. "Now" is the start time, so the route history
/// always covers the last days. The route groups add their own data in partial Store files.
/// </summary>
public partial class Store
{
    public DateTime Now { get; }
    public List<CompanyData> Companies { get; } = [];
    public List<UserData> Users { get; } = [];
    public ConcurrentDictionary<string, Session> Sessions { get; } = new();
    public List<VehicleData> Vehicles { get; } = [];
    public List<DriverData> Drivers { get; } = [];
    public List<GroupData> Groups { get; } = [];

    /// <summary>
    /// Every vehicle's position reports, oldest first.
    /// </summary>
    public List<RoutePoint> RoutePoints { get; } = [];

    /// <summary>
    /// Every permission id the app checks: an administrator holds them all.
    /// </summary>
    public static readonly List<int> AllPermissions = typeof(MenuKeyEnums).Assembly.GetTypes()
        .Where(t => t.Namespace is "SylaLor.Entities.Enums" or "SylaLor.Entities.Constants" && (t.Name.StartsWith("Permission") || t.Name is "MenuKeyEnums" or "ButtonKey" or "Permision"))
        .SelectMany(t => t.IsEnum
            ? Enum.GetValues(t).Cast<object>().Select(Convert.ToInt32)
            : t.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.IsLiteral && f.FieldType == typeof(int)).Select(f => (int)f.GetValue(null)))
        .Where(id => id > 0).Distinct().ToList();

    public Store(DateTime now)
    {
        Now = now;
        SeedCore();
        foreach (var seed in GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Instance).Where(m => m.Name.StartsWith("Seed") && m.Name != nameof(SeedCore) && m.GetParameters().Length == 0).OrderBy(m => m.Name))
        {
            seed.Invoke(this, null);
        }
    }

    public IEnumerable<VehicleData> VehiclesOf(int companyId) => Vehicles.Where(v => v.CompanyId == companyId && !v.IsHidden);

    /// <summary>
    /// The vehicle's reports in the time range, oldest first. The simulator adds reports while the
    /// server runs, so readers take a copy under the list's lock.
    /// </summary>
    public List<RoutePoint> Route(long vehicleId, DateTime from, DateTime to)
    {
        lock (RoutePoints) return RoutePoints.Where(p => p.VehicleId == vehicleId && p.Time >= from && p.Time <= to).ToList();
    }

    /// <summary>
    /// The vehicle's newest report at the given time.
    /// </summary>
    public RoutePoint Last(long vehicleId, DateTime at)
    {
        lock (RoutePoints) return RoutePoints.LastOrDefault(p => p.VehicleId == vehicleId && p.Time <= at);
    }

    private void SeedCore()
    {
        Companies.Add(new CompanyData { Id = 1, Name = "Hanoi Logistics", XNCode = 1001, CompanyType = 1 });
        Companies.Add(new CompanyData { Id = 2, Name = "Saigon Transport", XNCode = 1002, CompanyType = 1 });

        Users.Add(new UserData { UserName = "admin", Password = "Admin@123", FullName = "Nguyễn Văn An", PhoneNumber = "0912345678", Email = "admin@hanoilogistics.example", CompanyId = 1, Permissions = AllPermissions, IsSupport = true });
        Users.Add(new UserData { UserName = "secure", Password = "Secure@123", FullName = "Trần Thị Bình", PhoneNumber = "0987654321", CompanyId = 1, Permissions = AllPermissions, IsTwoFactor = true });
        Users.Add(new UserData { UserName = "driver", Password = "Driver@123", FullName = "Lê Văn Cường", PhoneNumber = "0901234567", CompanyId = 1, UserType = UserType.Driver, DriverId = 1, Permissions = [(int)PermissionKeyNames.ViewAlert] });
        Users.Add(new UserData { UserName = "saigon", Password = "Saigon@123", FullName = "Phạm Minh Đức", PhoneNumber = "0934567890", CompanyId = 2, Permissions = AllPermissions });

        string[] names = ["Lê Văn Cường", "Hoàng Văn Dũng", "Vũ Thị Em", "Đặng Văn Giang", "Bùi Văn Hải", "Đỗ Văn Khoa"];
        for (var i = 0; i < names.Length; i++)
        {
            Drivers.Add(new DriverData { Id = i + 1, CompanyId = i < 4 ? 1 : 2, Name = names[i], EmployeeCode = $"NV{i + 1:000}", License = $"79A{100000 + i * 137}", Phone = $"09{10000000 + i * 1234567}" });
        }

        Groups.Add(new GroupData { Id = 1, CompanyId = 1, Name = "Xe tải" });
        Groups.Add(new GroupData { Id = 2, CompanyId = 1, Name = "Xe khách" });
        Groups.Add(new GroupData { Id = 3, CompanyId = 2, Name = "Đội xe phía Nam" });

        // Ten vehicles: eight of company 1 around Hanoi, two of company 2 around Ho Chi Minh City.
        for (var i = 0; i < 10; i++)
        {
            var company = i < 8 ? 1 : 2;
            Vehicles.Add(new VehicleData
            {
                Id = 101 + i,
                CompanyId = company,
                Plate = company == 1 ? $"29C-{12345 + i * 111}" : $"51D-{54321 + i * 111}",
                PrivateCode = $"XE{i + 1:00}",
                Imei = $"86000000{i:0000000}",
                GroupIds = company == 2 ? [3] : i % 2 == 0 ? [1] : [2],
                DriverId = company == 1 ? i % 4 + 1 : i - 3,
                IconCode = IconCode.Car,
                CameraChannels = i < 4 ? 2 : 0,
                HasTemperature = i is 2 or 5,
                HasFuel = i < 6,
                Home = company == 1 ? (21.0285 + i * 0.01, 105.8542 + i * 0.012) : (10.7769 + (i - 8) * 0.01, 106.7009 + (i - 8) * 0.01),
            });
        }
        foreach (var vehicle in Vehicles)
        {
            SeedRoute(vehicle);
        }
    }

    /// <summary>
    /// Three days of reports a minute apart: each day the vehicle drives out and back twice between
    /// 06:00 and 18:00 with stops between, and is parked with the engine off the rest of the time.
    /// Today's reports end at "now"; the last vehicle stopped reporting two hours ago (signal lost).
    /// </summary>
    private void SeedRoute(VehicleData vehicle)
    {
        var random = new Random((int)vehicle.Id);
        var end = vehicle.Id == Vehicles[^1].Id ? Now.AddHours(-2) : Now;
        var (lat, lng) = vehicle.Home;
        double km = 10000 + vehicle.Id * 137, fuel = 80;
        var heading = random.NextDouble() * 360;
        for (var time = Now.Date.AddDays(-2); time <= end; time = time.AddMinutes(1))
        {
            var minute = time.Hour * 60 + time.Minute;
            var driving = minute is >= 360 and < 480 or >= 540 and < 690 or >= 780 and < 900 or >= 960 and < 1080;
            var engineOn = driving || minute is >= 480 and < 495 or >= 900 and < 910;
            var speed = driving ? 20 + random.Next(0, 60) + (minute % 97 == 0 ? 35 : 0) : 0;
            if (driving)
            {
                // Out in the morning and afternoon, back at midday and in the evening.
                var back = minute is >= 540 and < 690 or >= 960;
                heading = (heading + random.Next(-20, 21) + 360) % 360;
                var step = speed / 60.0 / 111.0;
                var direction = (back ? heading + 180 : heading) * Math.PI / 180;
                lat += step * Math.Cos(direction);
                lng += step * Math.Sin(direction);
                km += speed / 60.0;
                fuel = Math.Max(fuel - speed / 60.0 * 0.25, 5);
            }
            if (minute == 700 && vehicle.HasFuel) fuel = Math.Min(fuel + 40, 120);
            RoutePoints.Add(new RoutePoint
            {
                VehicleId = vehicle.Id,
                Time = time,
                Lat = lat,
                Lng = lng,
                Speed = speed,
                Direction = (int)heading,
                EngineOn = engineOn,
                Km = km,
                Fuel = vehicle.HasFuel ? Math.Round(fuel, 1) : null,
                Temperature = vehicle.HasTemperature ? Math.Round(-18 + Math.Sin(minute / 60.0) * 3 + (engineOn ? 0 : 4), 1) : null,
                DoorOpen = !driving && engineOn,
                AirConditionerOn = engineOn && time.Hour is >= 10 and < 16,
            });
        }
    }
}

public class CompanyData
{
    public int Id { get; set; }
    public string Name { get; set; }
    public int XNCode { get; set; }
    public int CompanyType { get; set; }
}

public class UserData
{
    public Guid Id { get; set; } = Guid.NewGuid();
    public string UserName { get; set; }
    public string Password { get; set; }
    public string FullName { get; set; }
    public string PhoneNumber { get; set; }
    public string Email { get; set; }
    public string Address { get; set; }
    public int CompanyId { get; set; }
    public UserType UserType { get; set; } = UserType.Normal;
    public int DriverId { get; set; }
    public List<int> Permissions { get; set; } = [];
    public bool IsTwoFactor { get; set; }

    /// <summary>
    /// A support user may switch to other companies.
    /// </summary>
    public bool IsSupport { get; set; }

    /// <summary>
    /// The user's saved app settings (key to JSON value), as the app stores them.
    /// </summary>
    public Dictionary<string, string> Settings { get; } = [];
}

public class Session
{
    public string Token { get; set; }
    public UserData User { get; set; }
    public bool AwaitingOtp { get; set; }
}

public class VehicleData
{
    public long Id { get; set; }
    public int CompanyId { get; set; }
    public string Plate { get; set; }
    public string PrivateCode { get; set; }
    public string Imei { get; set; }
    public List<int> GroupIds { get; set; } = [];
    public int DriverId { get; set; }
    public IconCode IconCode { get; set; }
    public int CameraChannels { get; set; }
    public bool HasTemperature { get; set; }
    public bool HasFuel { get; set; }
    public bool IsHidden { get; set; }
    public (double Lat, double Lng) Home { get; set; }
}

public class DriverData
{
    public int Id { get; set; }
    public int CompanyId { get; set; }
    public string Name { get; set; }
    public string EmployeeCode { get; set; }
    public string License { get; set; }
    public string Phone { get; set; }
}

public class GroupData
{
    public int Id { get; set; }
    public int CompanyId { get; set; }
    public string Name { get; set; }
}

/// <summary>
/// One position report of a vehicle.
/// </summary>
public class RoutePoint
{
    public long VehicleId { get; set; }
    public DateTime Time { get; set; }
    public double Lat { get; set; }
    public double Lng { get; set; }
    public int Speed { get; set; }
    public int Direction { get; set; }
    public bool EngineOn { get; set; }
    public double Km { get; set; }
    public double? Fuel { get; set; }
    public double? Temperature { get; set; }
    public bool DoorOpen { get; set; }
    public bool AirConditionerOn { get; set; }
}
