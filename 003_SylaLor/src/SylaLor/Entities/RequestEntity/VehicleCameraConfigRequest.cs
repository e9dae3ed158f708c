/*
 * Asks for one vehicle's camera configuration, with company, XNCode, language and app ids.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class VehicleCameraConfigRequest
    {
        public long VehicleId { get; set; }
        public int CompanyID { get; set; }
        public int XNCode { get; set; }
        public int LanguageID { get; set; }
        public int AppID { get; set; }
    }
}
