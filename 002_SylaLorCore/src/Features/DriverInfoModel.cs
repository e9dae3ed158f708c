using System.ComponentModel.DataAnnotations;
using PelleNix.Entities.Models;
using PelleNix.Entities.Validations;

namespace SylaLor.Core.Features
{
    /// <summary>
    /// A driver as the driver screens show and edit it (filled from DriverInfoResponse). The rules
    /// are those of the driver form: name, employee code and licence are needed; the ID and phone
    /// numbers are digits.
    /// </summary>
    public partial class DriverInfoModel : BaseModel
    {
        [ObservableProperty] private int id;
        [ObservableProperty] private int? fK_RFID;

        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(DriverInfo))]
        [Required(ErrorMessage = "MODIFYDRIVER_VALIDATE_DISPLAYNAME_REQUIRED")]
        [DangerousCharsExpression(ErrorMessage = "MODIFYDRIVER_VALIDATE_DISPLAYNAME_DANGEROUSCHARS")]
        private string displayName;

        [ObservableProperty]
        [Required(ErrorMessage = "MODIFYDRIVER_VALIDATE_EMPLOYEECODE_REQUIRED")]
        [DangerousCharsExpression(ErrorMessage = "MODIFYDRIVER_VALIDATE_EMPLOYEECODE_DANGEROUSCHARS")]
        private string employeeCode;

        [ObservableProperty]
        [PhoneNumber(ErrorMessage = "MODIFYDRIVER_VALIDATE_PHONE_WRONGFORMAT")]
        private string mobile;

        [ObservableProperty]
        [DangerousCharsExpression(ErrorMessage = "MODIFYDRIVER_VALIDATE_ADDRESS_DANGEROUSCHARS")]
        private string address;

        [ObservableProperty] private DateTime? birthday;

        [ObservableProperty]
        [RegularExpression("^[0-9]*$", ErrorMessage = "MODIFYDRIVER_VALIDATE_ID_WRONGFORMAT")]
        private string identityNumber;

        [ObservableProperty]
        [Required(ErrorMessage = "MODIFYDRIVER_VALIDATE_LICENSE_REQUIRED")]
        [DangerousCharsExpression(ErrorMessage = "MODIFYDRIVER_VALIDATE_LICENSE_DANGEROUSCHARS")]
        private string driverLicense;

        [ObservableProperty] private DateTime? issueLicenseDate;
        [ObservableProperty] private DateTime? expireLicenseDate;
        [ObservableProperty] private string driverImage;

        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(DriverInfo))]
        private string vehiclePlate;

        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(DriverInfo))]
        private string privateCode;

        [ObservableProperty] private string licenseType;
        [ObservableProperty] private int employeeType;
        [ObservableProperty] private int? gender;
        [ObservableProperty] private Guid? fK_UserID;
        [ObservableProperty] private long? fK_VehicleID;

        /// <summary>
        /// The list's heading: the name, then the vehicle the driver drives when there is one.
        /// </summary>
        public string DriverInfo => string.IsNullOrEmpty(PrivateCode) ? DisplayName : $"{DisplayName} - {PrivateCode}";
    }
}
