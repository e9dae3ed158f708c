namespace SylaLor.Entities.RequestEntity
{
    public class PlaybackStartRequest
    {
        /// <summary>
        /// One channel number, or a bit mask of channels when IsMultipleChannel is set.
        /// </summary>
        public int Channel { get; set; }
        public string VehicleName { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public int Source { get; set; }
        public string User { get; set; }
        public int CustomerID { get; set; }
        public string SessionID { get; set; }
        public bool IsMultipleChannel { get; set; }
    }
}
