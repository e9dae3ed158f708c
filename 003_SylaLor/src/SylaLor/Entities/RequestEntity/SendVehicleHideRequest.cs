namespace SylaLor.Entities.RequestEntity
{
    public class SendVehicleHideRequest
    {
        public int CompanyID { get; set; }
        public Guid UserID { get; set; }
        public List<long> ListVehicleID { get; set; }
        /// <summary>
        /// The vehicle's new hide flags: 1 hidden on the online map, 2 hidden from every feature,
        /// 4 data forwarding to the road administration stopped; 0 shows the vehicle again.
        /// </summary>
        public int Flag { get; set; }
        public int FK_ErrorTypeID { get; set; }
        public string Note { get; set; }
    }
}
