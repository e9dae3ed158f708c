/*
 * Holds one vehicle's transport-type row: its id, plate and private code, the province and
 * transport type keys with their names, a nullable BGT forward allowed date, an IsBGTForward flag,
 * and the seat and payload counts.
 */
namespace SylaLor.Entities.RequestEntity
{
    /// <summary>
    /// Copied by property name onto the BGT forward screen's model.
    /// </summary>
    public class VehicleTransportTypeResponse
    {
        public int FK_VehicleID { get; set; }
        public string PrivateCode { get; set; }
        public string VehiclePlate { get; set; }
        public int PK_ProvinceID { get; set; }
        public string ProvinceName { get; set; }
        public int PK_TransportTypeID { get; set; }
        public string TranportTypeName { get; set; }
        public DateTime? BGTForwardAllowedDate { get; set; }
        public bool IsBGTForward { get; set; }
        public int Seat { get; set; }
        public int Payload { get; set; }
    }
}
