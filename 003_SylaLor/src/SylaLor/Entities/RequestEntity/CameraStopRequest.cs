/*
 * Identifies a camera session by SessionID, with its channel, source, user name, customer and
 * vehicle name.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class CameraStopRequest
    {
        public int Channel { get; set; }
        public int Source { get; set; }
        public string User { get; set; }
        public int CustomerID { get; set; }
        public string SessionID { get; set; }
        public string VehicleName { get; set; }
    }
}
