namespace SylaLor.Entities.ResponseEntity
{
    public class VideoRestreamInfoRespone
    {
        public string VehiclePlate { get; set; }
        public int Channel { get; set; }
        public string ChannelName { get; set; }
        /// <summary>
        /// Recorded periods on the device not yet sent to the cloud.
        /// </summary>
        public List<AppVideoTimeInfor> DeviceTimes { get; set; }
        /// <summary>
        /// Periods already sent or waiting to be sent.
        /// </summary>
        public List<AppVideoTimeInfor> CloudTimes { get; set; }
    }
}
