/*
 * Sets a vehicle's transport type, with its province, seat count and payload as whole numbers,
 * plus the IsBGTForward flag.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class BgtTransportTypeRequest
    {
        public int CompanyID { get; set; }
        public Guid UserID { get; set; }
        public int FK_VehicleID { get; set; }
        public int PK_TransportTypeID { get; set; }
        public int PK_ProvinceID { get; set; }
        public int Seat { get; set; }
        public int Payload { get; set; }
        public bool IsBGTForward { get; set; }
    }
}
