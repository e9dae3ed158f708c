/*
 * Combines identity and display fields that Update never touches with position and driving fields
 * that Update overwrites from each VehicleOnlineMessage. IsSelected alone has a backing field and
 * goes through BaseModel's SetProperty; every other property is a plain auto-property that stores
 * its value and does nothing else.
 */
using PelleNix.Entities.Models;
using SylaLor.Entities.Enums;

namespace SylaLor.Entities.ResponseEntity
{
    /// <summary>
    /// A vehicle's last known position and state, as the online list and map show it.
    /// </summary>
    public class VehicleOnline : BaseModel
    {
        public long VehicleId { get; set; }
        public string VehiclePlate { get; set; }
        public string PrivateCode { get; set; }
        public byte MessageId { get; set; }
        /// <summary>
        /// Lat and Lng are single-precision floats with about seven significant digits, so a
        /// longitude near 105 degrees is held only to about 0.00001 degree, roughly a metre.
        /// </summary>
        public float Lat { get; set; }
        public float Lng { get; set; }
        public DateTime GPSTime { get; set; }
        public DateTime VehicleTime { get; set; }
        public int Velocity { get; set; }
        public int Direction { get; set; }
        public int State { get; set; }
        public string IconImage { get; set; }
        public IconCode IconCode { get; set; }
        public bool IsVideoCam { get; set; }
        public string Temperature { get; set; }
        public string GroupIDs { get; set; }
        public int Flags { get; set; }
        public VehicleConfig VehicleConfig { get; set; }
        public int DeviceNetworkType { get; set; }
        public int SortOrder { get; set; }
        public string StatusEngineer { get; set; }
        public string Imei { get; set; }
        public string DataExt { get; set; }
        public string MessageDetailBAP { get; set; }
        public int MinutesOfDrivingTimeContinuous { get; set; }
        public int MinutesOfDrivingTimeInDay { get; set; }

        private bool _isSelected;
        public bool IsSelected
        {
            get => _isSelected;
            set => SetProperty(ref _isSelected, value);
        }

        /// <summary>
        /// Copies a pushed position and state into this vehicle.
        /// </summary>
        public void Update(VehicleOnlineMessage message)
        {
            // Only the times, position, speed, direction, state, temperature and the two
            // driving-time counters come from the message; plate, IDs, icon, config, flags and the
            // rest keep their values. These are plain auto-property sets and never reach
            // SetProperty. A null message throws here, before any field changes.
            VehicleTime = message.VehicleTime;
            GPSTime = message.GPSTime;
            Lat = message.Lat;
            Lng = message.Lng;
            Velocity = message.Velocity;
            Direction = message.Direction;
            State = message.State;
            Temperature = message.Temperature;
            MinutesOfDrivingTimeContinuous = message.MinutesOfDrivingTimeContinuous;
            MinutesOfDrivingTimeInDay = message.MinutesOfDrivingTimeInDay;
        }
    }
}
