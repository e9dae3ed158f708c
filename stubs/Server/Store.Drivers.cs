namespace SylaLor.Server;

/// <summary>
/// What the driver screens need beyond the core driver data (kept by driver id), the company's
/// RFID driver cards, the driver-card swipes sent to vehicles and the remote engine commands.
/// </summary>
public partial class Store
{
    /// <summary>
    /// A vehicle whose last report is older than this cannot be reached by a command.
    /// </summary>
    public static readonly TimeSpan CommandReach = TimeSpan.FromMinutes(10);

    public Dictionary<int, DriverDetail> DriverDetails { get; } = [];
    public List<RfidCardData> RfidCards { get; } = [];
    public List<CardSwipeData> CardSwipes { get; } = [];
    public List<EngineCommandData> EngineCommands { get; } = [];

    public DriverDetail DetailOf(DriverData driver) => DriverDetails.TryGetValue(driver.Id, out var detail) ? detail : DriverDetails[driver.Id] = new DriverDetail();

    /// <summary>
    /// A licence number as compared: no spaces, dashes or dots, upper case.
    /// </summary>
    public static string LicenceKey(string licence) => new string((licence ?? string.Empty).Where(char.IsLetterOrDigit).ToArray()).ToUpperInvariant();

    private void SeedDrivers()
    {
        string[] addresses = ["12 Nguyễn Trãi, Thanh Xuân, Hà Nội", "45 Giải Phóng, Hai Bà Trưng, Hà Nội", "8 Lạc Long Quân, Tây Hồ, Hà Nội", "102 Ngọc Lâm, Long Biên, Hà Nội", "27 Cộng Hòa, Tân Bình, TP Hồ Chí Minh", "63 Lê Văn Việt, Thủ Đức, TP Hồ Chí Minh"];
        string[] licenceTypes = ["C", "D", "B2", "FC", "E", "C"];
        var cardId = 0;
        foreach (var company in Companies)
        {
            for (var i = 0; i < 5; i++) RfidCards.Add(new RfidCardData { Id = ++cardId, CompanyId = company.Id, CardNumber = $"{company.XNCode}{cardId:000000}" });
        }
        foreach (var driver in Drivers)
        {
            var i = driver.Id - 1;
            var issued = Now.Date.AddYears(-3 - i).AddDays(i * 41);
            DriverDetails[driver.Id] = new DriverDetail
            {
                Address = addresses[i % addresses.Length], Birthday = new DateTime(1975 + i * 3, 1 + i * 2 % 12, 5 + i * 4), IdentityNumber = $"0010{85 + i}00{4321 + i * 1111}",
                LicenseType = licenceTypes[i % licenceTypes.Length], IssueLicenseDate = issued, ExpireLicenseDate = issued.AddYears(5), EmployeeType = 1, Gender = driver.Name.Contains(" Thị ") ? 2 : 1,
                UserId = Users.FirstOrDefault(u => u.DriverId == driver.Id)?.Id, RfidId = i % 3 == 2 ? null : RfidCards.Where(c => c.CompanyId == driver.CompanyId).Skip(i % 4).First().Id,
            };
        }

        // A few days of swipes and engine commands as the vehicles started their days.
        var admin = FindUser("admin");
        foreach (var vehicle in Vehicles.Where(v => v.CompanyId == 1).Take(4))
        {
            var driver = Drivers.First(d => d.Id == vehicle.DriverId);
            for (var day = 2; day >= 1; day--)
            {
                var at = Now.Date.AddDays(-day).AddHours(5).AddMinutes(50 + vehicle.Id % 7);
                CardSwipes.Add(new CardSwipeData
                {
                    Id = CardSwipes.Count + 1, CompanyId = vehicle.CompanyId, VehicleId = vehicle.Id, DriverId = driver.Id, DriverName = driver.Name,
                    DriverLicense = driver.License, At = at, UserName = admin.UserName, Result = Entities.Enums.ReturnCodeDriverCard.Success,
                });
                EngineCommands.Add(new EngineCommandData { Id = EngineCommands.Count + 1, CompanyId = vehicle.CompanyId, VehicleId = vehicle.Id, UserName = admin.UserName, TurnOn = true, State = 0, At = at.AddMinutes(3) });
                EngineCommands.Add(new EngineCommandData { Id = EngineCommands.Count + 1, CompanyId = vehicle.CompanyId, VehicleId = vehicle.Id, UserName = admin.UserName, TurnOn = false, State = 0, At = at.AddHours(13) });
            }
        }
    }
}

public class DriverDetail
{
    public string Address { get; set; }
    public DateTime? Birthday { get; set; }
    public string IdentityNumber { get; set; }

    /// <summary>
    /// The licence class: B2, C, D, E, FC...
    /// </summary>
    public string LicenseType { get; set; }
    public DateTime? IssueLicenseDate { get; set; }
    public DateTime? ExpireLicenseDate { get; set; }

    /// <summary>
    /// 1 driver, 2 driver's mate.
    /// </summary>
    public int EmployeeType { get; set; } = 1;

    /// <summary>
    /// 1 male, 2 female.
    /// </summary>
    public int? Gender { get; set; }
    public Guid? UserId { get; set; }
    public int? RfidId { get; set; }
    public string Photo { get; set; }
}

public class RfidCardData
{
    public int Id { get; set; }
    public int CompanyId { get; set; }
    public string CardNumber { get; set; }
}

public class CardSwipeData
{
    public int Id { get; set; }
    public int CompanyId { get; set; }
    public long VehicleId { get; set; }
    public int DriverId { get; set; }
    public string DriverName { get; set; }
    public string DriverLicense { get; set; }
    public DateTime At { get; set; }
    public string UserName { get; set; }
    public Entities.Enums.ReturnCodeDriverCard Result { get; set; }
}

/// <summary>
/// An engine command and what came of it: 0 sent, 1 refused while moving, 2 refused for lost
/// signal, 3 the engine was already so, 100 wrong password.
/// </summary>
public class EngineCommandData
{
    public int Id { get; set; }
    public int CompanyId { get; set; }
    public long VehicleId { get; set; }
    public string UserName { get; set; }
    public bool TurnOn { get; set; }
    public int State { get; set; }
    public DateTime At { get; set; }
}
