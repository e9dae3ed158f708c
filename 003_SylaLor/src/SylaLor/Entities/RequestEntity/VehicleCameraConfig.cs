namespace SylaLor.Entities.RequestEntity
{
    /// <summary>
    /// One channel's setting sent in AddVehicleCameraConfigRequest.ListConfig.
    /// </summary>
    public class VehicleCameraConfig
    {
        public int Channel { get; set; }
        public int ChannelCategoryID { get; set; }
        public bool IsImage { get; set; }
        public bool IsVideo { get; set; }
    }
}
