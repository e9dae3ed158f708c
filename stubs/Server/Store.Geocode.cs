using System.Globalization;

namespace SylaLor.Server;

/// <summary>
/// Named places around Hanoi and Ho Chi Minh City. An address is made from the nearest place and
/// the distance to it, or from the company landmark the point lies in.
/// </summary>
public partial class Store
{
    private static readonly CultureInfo Vietnamese = new("vi-VN");

    public List<Place> Places { get; } = [];

    private void SeedGeocode()
    {
        Places.AddRange(
        [
            new("Hồ Hoàn Kiếm", "Đinh Tiên Hoàng", "Hoàn Kiếm", "Hà Nội", 21.0288, 105.8525),
            new("Lăng Chủ tịch Hồ Chí Minh", "Hùng Vương", "Ba Đình", "Hà Nội", 21.0368, 105.8346),
            new("Ga Hà Nội", "Lê Duẩn", "Đống Đa", "Hà Nội", 21.0245, 105.8412),
            new("Bến xe Mỹ Đình", "Phạm Hùng", "Nam Từ Liêm", "Hà Nội", 21.0282, 105.7781),
            new("Bến xe Giáp Bát", "Giải Phóng", "Hoàng Mai", "Hà Nội", 20.9806, 105.8414),
            new("Cầu Long Biên", "Trần Nhật Duật", "Hoàn Kiếm", "Hà Nội", 21.0434, 105.8594),
            new("Times City", "Minh Khai", "Hai Bà Trưng", "Hà Nội", 20.9953, 105.8685),
            new("Royal City", "Nguyễn Trãi", "Thanh Xuân", "Hà Nội", 21.0022, 105.8152),
            new("Công viên Cầu Giấy", "Trần Đăng Ninh", "Cầu Giấy", "Hà Nội", 21.0336, 105.7934),
            new("Hồ Tây", "Thanh Niên", "Tây Hồ", "Hà Nội", 21.0565, 105.8194),
            new("AEON Mall Long Biên", "Cổ Linh", "Long Biên", "Hà Nội", 21.0275, 105.8997),
            new("Khu công nghiệp Thăng Long", "Võ Văn Kiệt", "Đông Anh", "Hà Nội", 21.1133, 105.7783),
            new("Sân bay Nội Bài", "Võ Nguyên Giáp", "Sóc Sơn", "Hà Nội", 21.2187, 105.8042),
            new("Cầu Thanh Trì", "Vành đai 3", "Hoàng Mai", "Hà Nội", 20.9978, 105.8940),
            new("Khu đô thị Gia Lâm", "Nguyễn Đức Thuận", "Gia Lâm", "Hà Nội", 21.0036, 105.9420),
            new("Thành phố Bắc Ninh", "Lý Thái Tổ", "Bắc Ninh", "Bắc Ninh", 21.1861, 106.0763),
            new("Phố Hiến", "Nguyễn Văn Linh", "Hưng Yên", "Hưng Yên", 20.6464, 106.0511),
            new("Thành phố Vĩnh Yên", "Mê Linh", "Vĩnh Yên", "Vĩnh Phúc", 21.3089, 105.6049),
            new("Thành phố Thái Nguyên", "Hoàng Văn Thụ", "Thái Nguyên", "Thái Nguyên", 21.5942, 105.8482),
            new("Phủ Lý", "Lê Hoàn", "Phủ Lý", "Hà Nam", 20.5411, 105.9139),
            new("Cảng Hải Phòng", "Hoàng Diệu", "Hồng Bàng", "Hải Phòng", 20.8650, 106.6830),
            new("Chợ Bến Thành", "Lê Lợi", "Quận 1", "TP. Hồ Chí Minh", 10.7725, 106.6980),
            new("Nhà thờ Đức Bà", "Công xã Paris", "Quận 1", "TP. Hồ Chí Minh", 10.7798, 106.6990),
            new("Sân bay Tân Sơn Nhất", "Trường Sơn", "Tân Bình", "TP. Hồ Chí Minh", 10.8185, 106.6588),
            new("Bến xe Miền Đông", "Đinh Bộ Lĩnh", "Bình Thạnh", "TP. Hồ Chí Minh", 10.8149, 106.7110),
            new("Bến xe Miền Tây", "Kinh Dương Vương", "Bình Tân", "TP. Hồ Chí Minh", 10.7405, 106.6190),
            new("Cảng Cát Lái", "Nguyễn Thị Định", "Thủ Đức", "TP. Hồ Chí Minh", 10.7626, 106.7900),
            new("Khu chế xuất Tân Thuận", "Huỳnh Tấn Phát", "Quận 7", "TP. Hồ Chí Minh", 10.7530, 106.7340),
            new("Thành phố Biên Hòa", "Phạm Văn Thuận", "Biên Hòa", "Đồng Nai", 10.9574, 106.8426),
            new("Thành phố Thủ Dầu Một", "Đại lộ Bình Dương", "Thủ Dầu Một", "Bình Dương", 10.9804, 106.6519),
            new("Thành phố Tân An", "Hùng Vương", "Tân An", "Long An", 10.5359, 106.4137),
        ]);
    }

    /// <summary>
    /// Great-circle distance in kilometres.
    /// </summary>
    public static double DistanceKm(double lat1, double lng1, double lat2, double lng2)
    {
        const double rad = Math.PI / 180;
        var a = Math.Pow(Math.Sin((lat2 - lat1) * rad / 2), 2) + Math.Cos(lat1 * rad) * Math.Cos(lat2 * rad) * Math.Pow(Math.Sin((lng2 - lng1) * rad / 2), 2);
        return 12742 * Math.Asin(Math.Sqrt(a));
    }

    /// <summary>
    /// The address of a point: inside one of the company's landmarks, its name and address; within
    /// 200 m of a place, the place and its street; otherwise "Cách {place} {distance}, {district}, {city}".
    /// </summary>
    public string AddressOf(double lat, double lng, int companyId)
    {
        var landmark = Landmarks.Where(l => l.CompanyId == companyId && l.Polygon.Count == 0)
            .FirstOrDefault(l => DistanceKm(lat, lng, l.Lat, l.Lng) * 1000 <= l.Radius);
        if (landmark is not null) return $"{landmark.Name}, {landmark.Address}";
        var place = Places.MinBy(p => DistanceKm(lat, lng, p.Lat, p.Lng));
        var km = DistanceKm(lat, lng, place.Lat, place.Lng);
        return km < 0.2
            ? $"{place.Name}, {place.Street}, {place.District}, {place.City}"
            : $"Cách {place.Name} {(km < 1 ? $"{Math.Round(km * 1000 / 10) * 10:0} m" : $"{km.ToString("0.#", Vietnamese)} km")}, {place.District}, {place.City}";
    }

    /// <summary>
    /// Places and landmarks of the company whose name or address holds the text (accents and case
    /// ignored), best match first.
    /// </summary>
    public List<Place> SearchPlaces(string text, int companyId)
    {
        var key = Plain(text);
        if (key.Length == 0) return [];
        return Places.Concat(Landmarks.Where(l => l.CompanyId == companyId && l.Polygon.Count == 0).Select(l => l.AsPlace()))
            .Where(p => Plain($"{p.Name} {p.Street} {p.District} {p.City}").Contains(key))
            .OrderBy(p => Plain(p.Name).StartsWith(key) ? 0 : 1).ThenBy(p => p.Name)
            .ToList();
    }

    /// <summary>
    /// Lower case without Vietnamese accents, for searches.
    /// </summary>
    public static string Plain(string text)
    {
        var decomposed = (text ?? "").Trim().ToLowerInvariant().Replace('đ', 'd').Normalize(System.Text.NormalizationForm.FormD);
        return new string(decomposed.Where(c => CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark).ToArray());
    }

    /// <summary>
    /// A coordinate as the app sends it: its own culture may write the decimal comma.
    /// </summary>
    public static bool TryCoordinate(string text, out double value) =>
        double.TryParse(text?.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out value);
}

public record Place(string Name, string Street, string District, string City, double Lat, double Lng)
{
    public string Address => $"{Street}, {District}, {City}";
}
