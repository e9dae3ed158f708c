namespace SylaLor.Entities.ResponseEntity
{
    /// <summary>
    /// A recorded video period of one camera channel.
    /// </summary>
    public class AppVideoTimeInfor
    {
        public int Channel { get; set; }
        public string ChannelName { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
    }
}
