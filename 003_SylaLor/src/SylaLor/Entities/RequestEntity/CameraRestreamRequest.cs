/*
 * Names a customer by long ID, vehicles in one VehicleNames string, a single date, and the
 * language.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class CameraRestreamRequest
    {
        public long CustomerId { get; set; }
        public string VehicleNames { get; set; }
        public DateTime Date { get; set; }
        public int LanguageID { get; set; }
    }
}
