namespace SylaLor.Entities.ResponseEntity
{
    /// <summary>
    /// A vehicle's new position and state as the online hub pushes it.
    /// </summary>
    public class VehicleOnlineMessage
    {
        public long VehicleId { get; set; }
        public DateTime VehicleTime { get; set; }
        public DateTime GPSTime { get; set; }
        public float Lat { get; set; }
        public float Lng { get; set; }
        public int Velocity { get; set; }
        public int Direction { get; set; }
        public int State { get; set; }
        public string Temperature { get; set; }
        public int MinutesOfDrivingTimeContinuous { get; set; }
        public int MinutesOfDrivingTimeInDay { get; set; }
    }
}
