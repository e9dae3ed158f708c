/*
 * Fills the lookup lists with seed data: category items get ids 1, 2, 3… in array order. Each
 * agency gets a Guid whose last block is its 1-based position padded to twelve digits (the first
 * ends in 000000000001), and a type name found by indexing typeNames with its Type. The province
 * and transport-type lists get id and name pairs.
 */
namespace SylaLor.Server;

/// <summary>
/// Lookup lists: named categories (in Vietnamese and English), the partner agencies of each app,
/// and the province and transport-type codes of the ministry's data forwarding (BGT).
/// </summary>
public partial class Store
{
    public List<CategoryItemData> CategoryItems { get; } = [];
    public List<AgencyData> Agencies { get; } = [];
    public List<(int Id, string Name)> BgtProvinces { get; } = [];
    public List<(int Id, string Name)> BgtTransportTypes { get; } = [];

    private void SeedCategory()
    {
        (string Group, string Code, string Vi, string En)[] items =
        [
            ("SupportCategory", "CHANGEVEHICLE", "Đổi xe lắp thiết bị", "Move the device to another vehicle"),
            ("SupportCategory", "STOPVEHICLE", "Tạm dừng dịch vụ", "Suspend the service"),
            ("SupportCategory", "UPGRADE4G", "Nâng cấp thiết bị 4G", "Upgrade to a 4G device"),
            ("SupportCategory", "BUYCARD", "Mua thẻ lái xe", "Buy driver cards"),
            ("VehicleType", "TRUCK", "Xe tải", "Truck"),
            ("VehicleType", "COACH", "Xe khách", "Coach"),
            ("VehicleType", "CAR", "Xe con", "Car"),
            ("VehicleType", "TRACTOR", "Xe đầu kéo", "Tractor unit"),
            ("FuelType", "PETROL", "Xăng", "Petrol"),
            ("FuelType", "DIESEL", "Dầu diesel", "Diesel"),
        ];
        for (var i = 0; i < items.Length; i++)
        {
            CategoryItems.Add(new CategoryItemData { Id = i + 1, Group = items[i].Group, Code = items[i].Code, NameVi = items[i].Vi, NameEn = items[i].En });
        }

        (string Name, string Address, double Lat, double Lng, int Type, int[] Apps)[] agencies =
        [
            ("Trung tâm dịch vụ Hà Nội", "Số 8 Phạm Hùng, Cầu Giấy, Hà Nội", 21.0310, 105.7826, 1, [1, 11]),
            ("Chi nhánh TP. Hồ Chí Minh", "Số 364 Cộng Hòa, Tân Bình, TP. Hồ Chí Minh", 10.8013, 106.6440, 2, [1, 11]),
            ("Chi nhánh Đà Nẵng", "Số 255 Nguyễn Văn Linh, Thanh Khê, Đà Nẵng", 16.0600, 108.2090, 2, [1, 11]),
            ("Đại lý Hải Phòng", "Số 12 Lạch Tray, Ngô Quyền, Hải Phòng", 20.8560, 106.6880, 3, [11]),
            ("Đại lý Bắc Ninh", "Số 45 Lý Thái Tổ, TP. Bắc Ninh, Bắc Ninh", 21.1860, 106.0760, 3, [11]),
            ("Đại lý Biên Hòa", "Số 20 Phạm Văn Thuận, Biên Hòa, Đồng Nai", 10.9550, 106.8430, 3, [1, 11]),
            ("Đại lý Cần Thơ", "Số 88 Trần Hưng Đạo, Ninh Kiều, Cần Thơ", 10.0340, 105.7800, 3, [1]),
        ];
        string[] typeNames = ["", "Trụ sở chính", "Chi nhánh", "Đại lý ủy quyền"];
        for (var i = 0; i < agencies.Length; i++)
        {
            var a = agencies[i];
            Agencies.Add(new AgencyData { Id = new Guid($"a9e1c0de-0000-4000-8000-{i + 1:000000000000}"), Name = a.Name, Address = a.Address, Lat = a.Lat, Lng = a.Lng, Type = a.Type, TypeName = typeNames[a.Type], AppIds = [.. a.Apps] });
        }

        BgtProvinces.AddRange([(1, "Hà Nội"), (22, "Quảng Ninh"), (27, "Bắc Ninh"), (31, "Hải Phòng"), (38, "Thanh Hóa"), (40, "Nghệ An"), (48, "Đà Nẵng"), (56, "Khánh Hòa"), (74, "Bình Dương"), (75, "Đồng Nai"), (79, "TP. Hồ Chí Minh"), (92, "Cần Thơ")]);
        BgtTransportTypes.AddRange([(1, "Xe khách tuyến cố định"), (2, "Xe buýt"), (3, "Xe taxi"), (4, "Xe hợp đồng"), (5, "Xe du lịch"), (6, "Xe container"), (7, "Xe tải"), (8, "Xe đầu kéo"), (9, "Xe tập lái")]);
    }
}

public class CategoryItemData
{
    public int Id { get; set; }
    public string Group { get; set; }
    public string Code { get; set; }
    public string NameVi { get; set; }
    public string NameEn { get; set; }
}

/// <summary>
/// A partner agency (office, branch or dealer) and the apps it serves.
/// </summary>
public class AgencyData
{
    public Guid Id { get; set; }
    public string Name { get; set; }
    public string Address { get; set; }
    public double Lat { get; set; }
    public double Lng { get; set; }
    public int Type { get; set; }
    public string TypeName { get; set; }
    public List<int> AppIds { get; set; } = [];
}
