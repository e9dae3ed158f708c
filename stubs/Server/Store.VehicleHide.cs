namespace SylaLor.Server;

/// <summary>
/// Hidden vehicles. A vehicle's hide flags: 1 hidden on the online map, 2 hidden from every
/// feature (the vehicle is then IsHidden and leaves the reports), 4 data forwarding to the road
/// administration stopped. Every change is kept in the history with its reason.
/// </summary>
public partial class Store
{
    public const int HiddenOnline = 1, HiddenAll = 2, ForwardStopped = 4;

    public Dictionary<long, int> VehicleFlags { get; } = [];
    public List<VehicleHideEntry> VehicleHideHistory { get; } = [];
    public List<(int Id, string Name)> HideErrorTypes { get; } =
    [
        (1, "Xe ngừng hoạt động"), (2, "Xe đang sửa chữa, bảo dưỡng"), (3, "Xe đã bán hoặc thanh lý"),
        (4, "Nợ phí dịch vụ"), (5, "Thiết bị lỗi, chờ thay thế"), (6, "Lý do khác"),
    ];

    public int FlagsOf(long vehicleId) => VehicleFlags.GetValueOrDefault(vehicleId);

    /// <summary>
    /// Sets the vehicle's flags and writes the change to the history.
    /// </summary>
    public void SetFlags(VehicleData vehicle, int flags, string userName, int errorTypeId, string note, DateTime at)
    {
        VehicleFlags[vehicle.Id] = flags;
        vehicle.IsHidden = (flags & HiddenAll) != 0;
        VehicleHideHistory.Add(new VehicleHideEntry(vehicle.Id, at, userName, flags, HideErrorTypes.FirstOrDefault(e => e.Id == errorTypeId).Name, note));
    }

    private void SeedVehicleHide()
    {
        var repaired = Vehicles.First(v => v.Id == 103);
        SetFlags(repaired, HiddenAll, "admin", 2, "Đưa xe vào xưởng thay hộp số", Now.AddDays(-20));
        SetFlags(repaired, 0, "admin", 0, "Xe sửa xong, hoạt động lại", Now.AddDays(-17));
        SetFlags(Vehicles.First(v => v.Id == 108), HiddenOnline, "admin", 4, "Tạm ẩn trong thời gian chờ thanh toán phí", Now.AddDays(-12));
    }
}

public record VehicleHideEntry(long VehicleId, DateTime At, string UserName, int Flags, string ErrorName, string Note);
