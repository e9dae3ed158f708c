/*
 * Paged image query for a vehicle, given by ID and plate, over a date range; Channel is nullable,
 * so it may be left unset.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class ImageInfoRequest
    {
        public long VehicleID { get; set; }
        public string VehiclePlate { get; set; }
        public int? Channel { get; set; }
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }
        public int PageIndex { get; set; }
        public int PageSize { get; set; }
        public int CompanyID { get; set; }
    }
}
