namespace SylaLor.Entities.ResponseEntity
{
    public class ImageInfoRespone
    {
        public string Url { get; set; }
        public string ChannelName { get; set; }
        public DateTime Time { get; set; }
        public int Speed { get; set; }
        public string CurrentAddress { get; set; }
    }
}
