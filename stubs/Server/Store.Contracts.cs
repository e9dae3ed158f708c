/*
 * Seeds two contracts per vehicle, numbered in insertion order; ContractKey packs a number into a
 * Guid's first field and zeroes the rest, so key 5 reads 00000005-0000-0000-0000-000000000000.
 */
namespace SylaLor.Server;

/// <summary>
/// The service contracts of the vehicles: the installation contract and the latest renewal.
/// </summary>
public partial class Store
{
    public List<ContractData> Contracts { get; } = [];

    /// <summary>
    /// The contract detail's key as the detail request sends it: the list's number in a Guid.
    /// </summary>
    public static Guid ContractKey(int id) => new(id, 0, 0, new byte[8]);

    private void SeedContracts()
    {
        string[] sellers = ["Trần Văn Hùng", "Ngô Thị Lan", "Phan Minh Tuấn"];
        foreach (var vehicle in Vehicles)
        {
            var i = (int)(vehicle.Id - 101);
            var installed = Now.Date.AddDays(-300 - i * 23);
            var renewed = Now.Date.AddDays(-(i * 3 % 20));
            Contracts.Add(new ContractData
            {
                Id = Contracts.Count + 1, CompanyId = vehicle.CompanyId, VehicleId = vehicle.Id, Serial = $"HĐ{installed:yyMM}-{vehicle.Id}", Seller = sellers[i % sellers.Length],
                Date = installed, IsRenewal = false, Months = 12, MonthlyFee = vehicle.CameraChannels > 0 ? 250000 : 150000, InstallFee = vehicle.CameraChannels > 0 ? 3500000 : 1800000,
            });
            Contracts.Add(new ContractData
            {
                Id = Contracts.Count + 1, CompanyId = vehicle.CompanyId, VehicleId = vehicle.Id, Serial = $"GH{renewed:yyMM}-{vehicle.Id}", Seller = sellers[(i + 1) % sellers.Length],
                Date = renewed, IsRenewal = true, Months = i % 2 == 0 ? 12 : 6, MonthlyFee = vehicle.CameraChannels > 0 ? 250000 : 150000, InstallFee = 0,
            });
        }
    }
}

public class ContractData
{
    public int Id { get; set; }
    public int CompanyId { get; set; }
    public long VehicleId { get; set; }
    public string Serial { get; set; }
    public string Seller { get; set; }
    public DateTime Date { get; set; }
    public bool IsRenewal { get; set; }
    public int Months { get; set; }
    public decimal MonthlyFee { get; set; }
    public decimal InstallFee { get; set; }
}
