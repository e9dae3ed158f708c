namespace SylaLor.Entities.ResponseEntity
{
    public class VehicleBGTForwardStatusResponse
    {
        public int FK_VehicleID { get; set; }
        public string VehiclePlate { get; set; }
        public string PrivateCode { get; set; }
        public bool IsBGTForward { get; set; }
        /// <summary>
        /// The last report forwarded; null while the vehicle is not forwarded.
        /// </summary>
        public DateTime? LastForwardTime { get; set; }
    }
}
