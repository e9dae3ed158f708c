/*
 * Describes one delivery record of a vehicle for a company: an optional landmark id or an address
 * with coordinates, the date, a note and image URLs.
 */
namespace SylaLor.Entities.ResponseEntity
{
    public class DeliveryHistoryResponse
    {
        public Guid PK_DeliveryHistoryID { get; set; }
        public long FK_VehicleID { get; set; }
        public int FK_CompanyID { get; set; }
        public int? FK_LandmarkID { get; set; }
        public string Address { get; set; }
        public float Longtitude { get; set; }
        public float Latitude { get; set; }
        public DateTime DeliveryDate { get; set; }
        public string Note { get; set; }
        /// <summary>
        /// This list is not initialised here, so it is null until it is set.
        /// </summary>
        public List<string> ListImageUrl { get; set; }
    }
}
