/*
 * Names a vehicle plate, one channel, a FromDate to ToDate range, the XNCode and the language.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class CameraUploadRequest
    {
        public string VehiclePlate { get; set; }
        public int Channel { get; set; }
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }
        public int XNCode { get; set; }
        public int LanguageID { get; set; }
    }
}
