namespace SylaLor.Entities.ResponseEntity
{
    /// <summary>
    /// One vehicle's recorded video periods, on the device and in the cloud.
    /// </summary>
    public class RestreamChartData
    {
        public string VehiclePlate { get; set; }
        public List<AppVideoTimeInfor> DeviceTimes { get; set; }
        public List<AppVideoTimeInfor> CloudTimes { get; set; }
    }
}
