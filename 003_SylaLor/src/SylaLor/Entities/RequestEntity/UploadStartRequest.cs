/*
 * Starts an upload of one camera channel's footage between a start time and an end time for a
 * vehicle plate, naming the user and the source.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class UploadStartRequest
    {
        public string VehiclePlate { get; set; }
        public int Channel { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public int XNCode { get; set; }
        public string User { get; set; }
        public int Source { get; set; }
    }
}
