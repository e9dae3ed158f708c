using PelleNix.Entities.Models;

namespace SylaLor.Core.Features
{
    /// <summary>
    /// A driver as the driver screens show and edit it (filled from DriverInfoResponse).
    /// </summary>
    public partial class DriverInfoModel : BaseModel
    {
        [ObservableProperty] private int id;
        [ObservableProperty] private int? fK_RFID;
        [ObservableProperty] private string displayName;
        [ObservableProperty] private string employeeCode;
        [ObservableProperty] private string mobile;
        [ObservableProperty] private string address;
        [ObservableProperty] private DateTime? birthday;
        [ObservableProperty] private string identityNumber;
        [ObservableProperty] private string driverLicense;
        [ObservableProperty] private DateTime? issueLicenseDate;
        [ObservableProperty] private DateTime? expireLicenseDate;
        [ObservableProperty] private string driverImage;
        [ObservableProperty] private string vehiclePlate;
        [ObservableProperty] private string privateCode;
        [ObservableProperty] private string licenseType;
        [ObservableProperty] private int employeeType;
        [ObservableProperty] private int? gender;
        [ObservableProperty] private Guid? fK_UserID;
        [ObservableProperty] private long? fK_VehicleID;
    }
}
