/*
 * Seeds the papers for each vehicle, using vehicle.Id − 101 as an index into ten-entry day tables,
 * so vehicle ids must run from 101 to 110. Each paper expires that many days from today; for
 * example, index 3 gives a registration ending in 120 days. A passenger vehicle's cab sign ends
 * 400 − 97·index days out. Every paper is logged as added at 09:00 the day after issue. Vehicle
 * 104 also gets an older registration that ends on the newer one's issue date, so LastPaper, which
 * takes the latest expiry, returns the newer one.
 */
using SylaLor.Entities.Enums;

namespace SylaLor.Server;

/// <summary>
/// The vehicles' papers (registration, insurance, cab sign), every version of each, and the log
/// of their changes.
/// </summary>
public partial class Store
{
    public static readonly List<(Guid Id, int Type, string Name)> PaperCategories =
    [
        (new Guid(0x0A0A0001, 0, 0, new byte[8]), (int)PaperCategoryType.Registration, "Đăng kiểm"),
        (new Guid(0x0A0A0002, 0, 0, new byte[8]), (int)PaperCategoryType.Insurance, "Bảo hiểm"),
        (new Guid(0x0A0A0003, 0, 0, new byte[8]), (int)PaperCategoryType.CabSign, "Phù hiệu"),
    ];

    public static readonly List<(int Id, string Name)> InsuranceCategories =
    [
        (1, "Bảo hiểm trách nhiệm dân sự bắt buộc"), (2, "Bảo hiểm vật chất xe"), (3, "Bảo hiểm tai nạn lái, phụ xe và người ngồi trên xe"), (4, "Bảo hiểm hàng hóa vận chuyển"),
    ];

    public List<PaperData> Papers { get; } = [];
    public List<PaperChangeData> PaperChanges { get; } = [];

    /// <summary>
    /// The vehicle's paper of the type that expires last.
    /// </summary>
    public PaperData LastPaper(long vehicleId, int type) => Papers.Where(p => p.VehicleId == vehicleId && p.Type == type).MaxBy(p => p.ExpireDate);

    public void LogPaper(PaperData paper, string action, string userName, DateTime at) => PaperChanges.Add(new PaperChangeData
    {
        Id = Guid.NewGuid(), PaperId = paper.Id, VehicleId = paper.VehicleId, Type = paper.Type, PaperNumber = paper.PaperNumber,
        DateOfIssue = paper.DateOfIssue, ExpireDate = paper.ExpireDate, Action = action, UserName = userName, At = at,
    });

    /// <summary>
    /// Every vehicle has a registration and an insurance, the coaches a cab sign too, expiring at
    /// staggered dates: some already expired, some soon, most later. One registration was renewed.
    /// </summary>
    private void SeedPapers()
    {
        int[] registrationDays = [-5, 10, 45, 120, 200, 3, -30, 60, 90, 15];
        int[] insuranceDays = [150, -2, 25, 300, 8, 75, 180, 40, -12, 220];
        string[] insurers = ["Bảo Việt", "PVI", "Bảo Minh", "PJICO"];
        foreach (var vehicle in Vehicles)
        {
            var i = (int)(vehicle.Id - 101);
            var user = Users.First(u => u.CompanyId == vehicle.CompanyId).UserName;
            var registrationEnd = Now.Date.AddDays(registrationDays[i]);
            var insuranceEnd = Now.Date.AddDays(insuranceDays[i]);
            List<PaperData> papers =
            [
                new() { Type = (int)PaperCategoryType.Registration, PaperNumber = $"KD{vehicle.Id}{registrationEnd:yyMM}", DateOfIssue = registrationEnd.AddMonths(-12), ExpireDate = registrationEnd,
                    DayOfAlertBefore = 15, Description = "Đăng kiểm định kỳ", WarrantyCompany = i < 8 ? "Trung tâm đăng kiểm 29-05V" : "Trung tâm đăng kiểm 50-03V", Cost = 340000 },
                new() { Type = (int)PaperCategoryType.Insurance, PaperNumber = $"BH{vehicle.Id}-{insuranceEnd:yyyy}", DateOfIssue = insuranceEnd.AddYears(-1), ExpireDate = insuranceEnd,
                    DayOfAlertBefore = 30, Description = "Bảo hiểm năm", WarrantyCompany = insurers[i % insurers.Length], Cost = 1800000 + i * 150000, Contact = "1900 558 891", InsuranceCategoryId = i % 2 + 1 },
            ];
            if (CarriesPassengers(vehicle))
            {
                var signEnd = Now.Date.AddDays(400 - i * 97);
                papers.Add(new() { Type = (int)PaperCategoryType.CabSign, PaperNumber = $"PH-{vehicle.Plate}", DateOfIssue = signEnd.AddYears(-7), ExpireDate = signEnd, DayOfAlertBefore = 30, Description = "Phù hiệu xe khách" });
            }
            foreach (var paper in papers)
            {
                (paper.Id, paper.CompanyId, paper.VehicleId) = (Guid.NewGuid(), vehicle.CompanyId, vehicle.Id);
                Papers.Add(paper);
                LogPaper(paper, "Thêm mới", user, paper.DateOfIssue.AddDays(1).AddHours(9));
            }
        }
        var renewed = Papers.First(p => p.VehicleId == 104 && p.Type == (int)PaperCategoryType.Registration);
        var older = new PaperData
        {
            Id = Guid.NewGuid(), CompanyId = renewed.CompanyId, VehicleId = renewed.VehicleId, Type = renewed.Type, PaperNumber = $"KD{renewed.VehicleId}{renewed.DateOfIssue:yyMM}",
            DateOfIssue = renewed.DateOfIssue.AddMonths(-12), ExpireDate = renewed.DateOfIssue, DayOfAlertBefore = 15, Description = "Đăng kiểm định kỳ", WarrantyCompany = renewed.WarrantyCompany, Cost = 340000,
        };
        Papers.Add(older);
        LogPaper(older, "Thêm mới", "admin", older.DateOfIssue.AddDays(1).AddHours(9));
    }
}

public class PaperData
{
    public Guid Id { get; set; }
    public int CompanyId { get; set; }
    public long VehicleId { get; set; }

    /// <summary>
    /// PaperCategoryType: 1 registration, 2 insurance, 3 cab sign.
    /// </summary>
    public int Type { get; set; }
    public string PaperNumber { get; set; }
    public DateTime DateOfIssue { get; set; }
    public DateTime ExpireDate { get; set; }
    public int DayOfAlertBefore { get; set; }
    public string Description { get; set; }
    public string WarrantyCompany { get; set; }
    public decimal Cost { get; set; }
    public string Contact { get; set; }
    public int? InsuranceCategoryId { get; set; }
}

/// <summary>
/// A paper as it was added or changed, by whom and when.
/// </summary>
public class PaperChangeData
{
    public Guid Id { get; set; }
    public Guid PaperId { get; set; }
    public long VehicleId { get; set; }
    public int Type { get; set; }
    public string PaperNumber { get; set; }
    public DateTime DateOfIssue { get; set; }
    public DateTime ExpireDate { get; set; }
    public string Action { get; set; }
    public string UserName { get; set; }
    public DateTime At { get; set; }
}
