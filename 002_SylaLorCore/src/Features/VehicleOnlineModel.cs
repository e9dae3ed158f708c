using PelleNix.Entities.Models;

namespace SylaLor.Core.Features
{
    /// <summary>
    /// An online vehicle as the vehicle list shows it: its status (1 moving, 2 stopped,
    /// 3 speeding, 4 lost GPS, 5 lost GSM), the ring and status line of its row, the lines a row
    /// with a fee notice shows, and whether it is a favourite.
    /// </summary>
    public partial class VehicleOnlineModel : VehicleOnline
    {
        /// <summary>
        /// The speed (km/h) above which a vehicle counts as speeding, the default limit of the
        /// server's reports.
        /// </summary>
        public const int SpeedLimit = 80;

        [ObservableProperty]
        private bool isFavorite;

        public int Status { get; set; }

        public bool IsDuplicateImei { get; set; }

        public string VehicleGroupName { get; set; }

        public VehicleDeviceInfo Device { get; set; } = new();

        public List<string> IndicatorList { get; set; } = [];

        public List<string> ListDeviceExpirationInfoDisplay { get; set; } = [];
    }

    /// <summary>
    /// The ring and the status line of a vehicle's row.
    /// </summary>
    public class VehicleDeviceInfo
    {
        public string DeviceNumberPlate { get; set; }
        public double DeviceBattery { get; set; }
        public Color DeviceColor { get; set; }
        public int DeviceStatus { get; set; }
        public double DeviceRunningStatusSpeed { get; set; }
        public DateTime? DeviceExpiredDate { get; set; }
    }

    /// <summary>
    /// An entry of the vehicle list's status filter with its number of vehicles.
    /// </summary>
    public partial class ListVehicleStatusModel : BaseModel
    {
        public int Type { get; set; }

        public string Title { get; set; }

        public bool IsShowCount { get; set; } = true;

        [ObservableProperty]
        private bool isChecked;

        [ObservableProperty]
        private int countStatus;
    }
}
