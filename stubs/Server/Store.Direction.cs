namespace SylaLor.Server;

/// <summary>
/// Route finding: the toll classes of vehicle types (with their fuel use and road speed), the
/// price of a litre of diesel, and each user's bookmarked locations.
/// </summary>
public partial class Store
{
    /// <summary>
    /// Dong per litre.
    /// </summary>
    public const double FuelPrice = 21500;

    public List<VehicleTypeData> VehicleTypes { get; } = [];
    public List<BookmarkData> Bookmarks { get; } = [];

    private void SeedDirection()
    {
        VehicleTypes.AddRange(
        [
            new(1, "Xe dưới 12 ghế, xe tải dưới 2 tấn", "Car", 35000, 0.09, 60),
            new(2, "Xe 12 - 30 ghế, xe tải 2 - 4 tấn", "Bus", 50000, 0.14, 55),
            new(3, "Xe từ 31 ghế, xe tải 4 - 10 tấn", "Truck", 75000, 0.2, 50),
            new(4, "Xe tải 10 - 18 tấn, container 20 feet", "Truck", 120000, 0.3, 45),
            new(5, "Xe tải từ 18 tấn, container 40 feet", "Container", 180000, 0.38, 40),
        ]);
        var admin = FindUser("admin");
        Bookmarks.Add(new BookmarkData { UserId = admin.Id, Lat = 21.0372, Lng = 105.9126, AddressName = "Kho Sài Đồng, Nguyễn Văn Linh, Long Biên, Hà Nội" });
        Bookmarks.Add(new BookmarkData { UserId = admin.Id, Lat = 21.0282, Lng = 105.7781, AddressName = "Bến xe Mỹ Đình, Phạm Hùng, Nam Từ Liêm, Hà Nội" });
    }

    /// <summary>
    /// The toll class a fleet vehicle pays: coaches of up to 30 seats class 2, lorries class 3.
    /// </summary>
    public VehicleTypeData VehicleTypeOf(VehicleData vehicle) => VehicleTypes.First(t => t.Id == (vehicle.GroupIds.Contains(2) ? 2 : 3));

    /// <summary>
    /// The system's toll gates.
    /// </summary>
    public List<LandmarkData> TollGates => Landmarks.Where(l => l.CompanyId == 0 && LandmarkGroups.Any(g => g.Id == l.GroupId && g.IsSystem && g.Name == "Trạm thu phí")).ToList();
}

/// <summary>
/// A toll class: the fee at each gate (dong), the fuel used (litres per km) and the usual road
/// speed (km/h).
/// </summary>
public record VehicleTypeData(int Id, string Name, string IconType, double Toll, double FuelPerKm, double Speed);

public class BookmarkData
{
    public Guid UserId { get; set; }
    public double Lat { get; set; }
    public double Lng { get; set; }
    public string AddressName { get; set; }
}
