/*
 * Playback query for a vehicle plate over a date range; Channel is nullable, so a request may
 * leave the channel unset.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class CameraPlaybackInfoRequest
    {
        public int XnCode { get; set; }
        public string VehiclePlate { get; set; }
        public int? Channel { get; set; }
        public int CompanyID { get; set; }
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }
        public int LanguageID { get; set; }
    }
}
