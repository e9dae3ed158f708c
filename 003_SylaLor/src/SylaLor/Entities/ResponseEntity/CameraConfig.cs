namespace SylaLor.Entities.ResponseEntity
{
    /// <summary>
    /// The settings of one camera channel of a vehicle.
    /// </summary>
    public class CameraConfig
    {
        public int Channel { get; set; }
        public int ChannelCategoryID { get; set; }
        public string ChannelCategoryName { get; set; }
        public bool IsImage { get; set; }
        public bool IsVideo { get; set; }
        public string PreviewImage { get; set; }
        public int ChannelId { get; set; }
        public int ImageType { get; set; }
        public int StreamType { get; set; }
    }
}
