/*
 * Route request for one vehicle, given by plate and ID, between StartDate and EndDate, with
 * company, user and an int GranularityType.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class DirectionRouteByRouteRequest
    {
        public string VehiclePlate { get; set; }
        public long VehicleId { get; set; }
        public int XnCode { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public int CompanyID { get; set; }
        public Guid UserID { get; set; }
        public int GranularityType { get; set; }
    }
}
