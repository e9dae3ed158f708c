namespace SylaLor.Server;

/// <summary>
/// Landmarks: points with a radius (warehouses, customers, stations, toll gates...) and boundary
/// polygons. A company owns its landmark groups; categories are the system's own groups, shared by
/// every company. Each user chooses which groups and categories the map shows.
/// </summary>
public partial class Store
{
    /// <summary>
    /// The catalogue of boundary polygons the app asks for.
    /// </summary>
    public const int BoundaryCatalogue = 220;

    public List<LandmarkGroupData> LandmarkGroups { get; } = [];
    public List<LandmarkData> Landmarks { get; } = [];

    /// <summary>
    /// Per user and group (or category) id: what the map shows; absent means the group's default.
    /// </summary>
    public Dictionary<(Guid User, int Group), LandmarkGroupView> LandmarkGroupViews { get; } = [];

    private void SeedLandmark()
    {
        LandmarkGroups.AddRange(
        [
            new() { Id = 1, CompanyId = 1, Name = "Kho bãi" },
            new() { Id = 2, CompanyId = 1, Name = "Khách hàng" },
            new() { Id = 3, CompanyId = 2, Name = "Kho bãi phía Nam" },
            new() { Id = 4, CompanyId = 2, Name = "Khách hàng phía Nam" },
            new() { Id = 51, IsSystem = true, Name = "Trạm thu phí" },
            new() { Id = 52, IsSystem = true, Name = "Cây xăng" },
            new() { Id = 53, IsSystem = true, Name = "Bến xe" },
        ]);

        var id = 1;
        void Add(int companyId, int groupId, string name, string street, string district, string city, double lat, double lng, int radius, bool station = false) =>
            Landmarks.Add(new LandmarkData { Id = id++, CompanyId = companyId, GroupId = groupId, Name = name, Street = street, District = district, City = city, Lat = lat, Lng = lng, Radius = radius, IsStation = station });

        Add(1, 1, "Kho Sài Đồng", "Nguyễn Văn Linh", "Long Biên", "Hà Nội", 21.0372, 105.9126, 300, true);
        Add(1, 1, "Kho Đông Anh", "Quốc lộ 3", "Đông Anh", "Hà Nội", 21.1365, 105.8471, 400, true);
        Add(1, 1, "Kho Thanh Trì", "Ngọc Hồi", "Thanh Trì", "Hà Nội", 20.9425, 105.8447, 350, true);
        Add(1, 1, "Bãi xe Cầu Giấy", "Xuân Thủy", "Cầu Giấy", "Hà Nội", 21.0365, 105.7829, 200, true);
        Add(1, 2, "Siêu thị Big C Thăng Long", "Trần Duy Hưng", "Cầu Giấy", "Hà Nội", 21.0069, 105.7948, 150);
        Add(1, 2, "AEON Mall Hà Đông", "Dương Nội", "Hà Đông", "Hà Nội", 20.9893, 105.7515, 200);
        Add(1, 2, "Chợ đầu mối Long Biên", "Hồng Hà", "Ba Đình", "Hà Nội", 21.0417, 105.8535, 150);
        Add(2, 3, "Kho Tân Bình", "Cộng Hòa", "Tân Bình", "TP. Hồ Chí Minh", 10.8015, 106.6470, 300, true);
        Add(2, 3, "Kho Thủ Đức", "Xa lộ Hà Nội", "Thủ Đức", "TP. Hồ Chí Minh", 10.8480, 106.7720, 400, true);
        Add(2, 4, "Vincom Đồng Khởi", "Đồng Khởi", "Quận 1", "TP. Hồ Chí Minh", 10.7781, 106.7020, 150);
        Add(0, 51, "Trạm thu phí Pháp Vân", "Cao tốc Pháp Vân - Cầu Giẽ", "Hoàng Mai", "Hà Nội", 20.9450, 105.8490, 150);
        Add(0, 51, "Trạm thu phí Bắc Thăng Long - Nội Bài", "Võ Nguyên Giáp", "Đông Anh", "Hà Nội", 21.1495, 105.7940, 150);
        Add(0, 51, "Trạm thu phí An Sương - An Lạc", "Quốc lộ 1", "Bình Tân", "TP. Hồ Chí Minh", 10.7600, 106.6000, 150);
        Add(0, 52, "Cửa hàng xăng dầu Petrolimex số 1", "Giải Phóng", "Đống Đa", "Hà Nội", 21.0040, 105.8410, 80);
        Add(0, 52, "Cửa hàng xăng dầu Petrolimex Nguyễn Văn Cừ", "Nguyễn Văn Cừ", "Long Biên", "Hà Nội", 21.0450, 105.8770, 80);
        Add(0, 52, "Cửa hàng xăng dầu Comeco Điện Biên Phủ", "Điện Biên Phủ", "Bình Thạnh", "TP. Hồ Chí Minh", 10.8010, 106.7110, 80);
        Add(0, 53, "Bến xe Mỹ Đình", "Phạm Hùng", "Nam Từ Liêm", "Hà Nội", 21.0282, 105.7781, 200, true);
        Add(0, 53, "Bến xe Giáp Bát", "Giải Phóng", "Hoàng Mai", "Hà Nội", 20.9806, 105.8414, 200, true);
        Add(0, 53, "Bến xe Miền Đông", "Đinh Bộ Lĩnh", "Bình Thạnh", "TP. Hồ Chí Minh", 10.8149, 106.7110, 250, true);

        Landmarks.Add(new LandmarkData
        {
            Id = id++, CatalogueId = BoundaryCatalogue, Name = "Vùng cấm xe tải nội đô Hà Nội", District = "Hoàn Kiếm", City = "Hà Nội", Lat = 21.0285, Lng = 105.8480,
            Polygon = [(21.0560, 105.8230), (21.0560, 105.8700), (21.0050, 105.8700), (21.0050, 105.8230)],
        });
        Landmarks.Add(new LandmarkData
        {
            Id = id++, CatalogueId = BoundaryCatalogue, Name = "Vùng cấm xe tải Quận 1", District = "Quận 1", City = "TP. Hồ Chí Minh", Lat = 10.7760, Lng = 106.7000,
            Polygon = [(10.7950, 106.6880), (10.7880, 106.7120), (10.7650, 106.7080), (10.7620, 106.6870)],
        });
        Landmarks.Add(new LandmarkData
        {
            Id = id, CompanyId = 1, CatalogueId = BoundaryCatalogue, Name = "Khu vực giao hàng Long Biên", District = "Long Biên", City = "Hà Nội", Lat = 21.0400, Lng = 105.8950,
            Polygon = [(21.0600, 105.8700), (21.0600, 105.9250), (21.0200, 105.9250), (21.0200, 105.8700)],
        });
    }

    /// <summary>
    /// What the user's map shows of a group: the saved choice, or by default every company group
    /// with names and no category.
    /// </summary>
    public LandmarkGroupView ViewOf(Guid userId, LandmarkGroupData group) =>
        LandmarkGroupViews.TryGetValue((userId, group.Id), out var view) ? view : new LandmarkGroupView(!group.IsSystem, !group.IsSystem, false);
}

public class LandmarkGroupData
{
    public int Id { get; set; }

    /// <summary>
    /// 0 for a system category.
    /// </summary>
    public int CompanyId { get; set; }
    public string Name { get; set; }
    public bool IsSystem { get; set; }
}

public class LandmarkData
{
    public int Id { get; set; }

    /// <summary>
    /// 0 for the system's landmarks and boundaries.
    /// </summary>
    public int CompanyId { get; set; }

    /// <summary>
    /// The company group or system category the landmark belongs to.
    /// </summary>
    public int GroupId { get; set; }
    public int CatalogueId { get; set; }
    public string Name { get; set; }
    public string Street { get; set; }
    public string District { get; set; }
    public string City { get; set; }
    public double Lat { get; set; }
    public double Lng { get; set; }

    /// <summary>
    /// In metres.
    /// </summary>
    public int Radius { get; set; }

    /// <summary>
    /// Vertices of a boundary; empty for a point landmark.
    /// </summary>
    public List<(double Lat, double Lng)> Polygon { get; set; } = [];

    /// <summary>
    /// A station the transport reports count visits to.
    /// </summary>
    public bool IsStation { get; set; }

    public string Address => string.Join(", ", new[] { Street, District, City }.Where(s => !string.IsNullOrEmpty(s)));

    public Place AsPlace() => new(Name, Street, District, City, Lat, Lng);
}

public record LandmarkGroupView(bool IsVisible, bool IsDisplayName, bool IsDisplayBound);
