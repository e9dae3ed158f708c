/*
 * Saves one delivery entry for a vehicle at a latitude and longitude (the latter in Longtitude),
 * with an optional landmark, a note, and images as a list of base64 strings.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class DeliveryModifyRequest
    {
        public Guid PK_DeliveryHistoryID { get; set; }
        public long FK_VehicleID { get; set; }
        public int? FK_LandmarkID { get; set; }
        public int FK_CompanyID { get; set; }
        public double Latitude { get; set; }
        public double Longtitude { get; set; }
        public string Note { get; set; }
        public Guid UserID { get; set; }
        public int AppID { get; set; }
        public List<string> ListImageBase64 { get; set; }
    }
}
