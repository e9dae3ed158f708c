/*
 * Seeds expense categories and expenses from each vehicle's route: each non-suspect pour with
 * positive litres becomes a fuel expense of litres times DieselPrice rounded to thousands (40
 * litres gives 860000). Each day with moving points may add a toll (group 1 vehicles) and a wash
 * (day of month plus vehicle id even), and vehicle 103 gets one repair.
 */
namespace SylaLor.Server;

/// <summary>
/// The vehicles' expenses by category: fuel bought where the route points show a pour, tolls,
/// washes and repairs.
/// </summary>
public partial class Store
{
    /// <summary>
    /// Price of a litre of diesel, in dong.
    /// </summary>
    public const decimal DieselPrice = 21500;

    public List<ExpenseCategoryData> ExpenseCategories { get; } = [];
    public List<ExpenseData> Expenses { get; } = [];

    private void SeedExpenses()
    {
        (string Vi, string En, bool Landmark, bool Photo)[] categories =
        [
            ("Nhiên liệu", "Fuel", true, true), ("Phí cầu đường", "Tolls", true, true), ("Rửa xe", "Car wash", false, true), ("Sửa chữa, bảo dưỡng", "Repair and maintenance", false, true),
            ("Phí gửi xe", "Parking", true, false), ("Phạt vi phạm giao thông", "Traffic fine", false, true), ("Chi phí khác", "Other", false, false),
        ];
        ExpenseCategories.AddRange(categories.Select((c, i) => new ExpenseCategoryData { Id = new Guid(0x0E0E0001 + i, 0, 0, new byte[8]), NameVi = c.Vi, NameEn = c.En, HasLandmark = c.Landmark, HasPhoto = c.Photo }));
        var (fuel, toll, wash, repair) = (ExpenseCategories[0], ExpenseCategories[1], ExpenseCategories[2], ExpenseCategories[3]);
        var receipt = SamplePhoto("sample-receipt.png");
        foreach (var vehicle in Vehicles)
        {
            var user = Users.First(u => u.CompanyId == vehicle.CompanyId).Id;
            var points = Route(vehicle.Id, DateTime.MinValue, Now);
            void Add(ExpenseCategoryData category, DateTime at, decimal cost, string address, string note, string photo) => Expenses.Add(new ExpenseData
            {
                Id = Guid.NewGuid(), CompanyId = vehicle.CompanyId, VehicleId = vehicle.Id, CategoryId = category.Id, Date = at, Cost = cost,
                OtherAddress = address, Note = note, Photo = photo, UserId = user,
            });
            var city = vehicle.CompanyId == 1 ? "Hà Nội" : "TP Hồ Chí Minh";
            foreach (var pour in RouteAnalysis.FuelChanges(points).Where(c => !c.Suspect && c.Litres > 0))
            {
                Add(fuel, pour.At.Time, Math.Round((decimal)pour.Litres * DieselPrice / 1000) * 1000, $"Cửa hàng xăng dầu Petrolimex, {city}", $"Đổ {pour.Litres:0.#} lít dầu", receipt);
            }
            foreach (var day in points.Where(p => p.Speed > 0).GroupBy(p => p.Time.Date))
            {
                var first = day.First();
                if (vehicle.GroupIds.Contains(1)) Add(toll, first.Time, 35000 + vehicle.Id % 3 * 17500, $"Trạm thu phí cao tốc, {city}", "Vé lượt", receipt);
                if ((day.Key.Day + vehicle.Id) % 2 == 0) Add(wash, day.Last().Time, 80000, null, "Rửa xe cuối ngày", null);
            }
        }
        var serviced = Vehicles.First(v => v.Id == 103);
        Expenses.Add(new ExpenseData
        {
            Id = Guid.NewGuid(), CompanyId = serviced.CompanyId, VehicleId = serviced.Id, CategoryId = repair.Id, Date = Now.Date.AddDays(-1).AddHours(19), Cost = 1250000,
            OtherAddress = "Gara Thành Công, Phạm Văn Đồng, Bắc Từ Liêm, Hà Nội", Note = "Thay dầu máy và lọc dầu", Photo = receipt, UserId = FindUser("admin").Id,
        });
    }
}

public class ExpenseCategoryData
{
    public Guid Id { get; set; }
    public string NameVi { get; set; }
    public string NameEn { get; set; }
    public bool HasLandmark { get; set; }
    public bool HasPhoto { get; set; }
}

public class ExpenseData
{
    public Guid Id { get; set; }
    public int CompanyId { get; set; }
    public long VehicleId { get; set; }
    public Guid CategoryId { get; set; }
    public DateTime Date { get; set; }
    public decimal Cost { get; set; }
    public int? LandmarkId { get; set; }
    public string OtherAddress { get; set; }
    public string Note { get; set; }

    /// <summary>
    /// The upload name of the receipt photo.
    /// </summary>
    public string Photo { get; set; }
    public Guid UserId { get; set; }
}
