/*
 * Holds a cloud service's day count and channel count.
 */
namespace SylaLor.Entities.ResponseEntity
{
    public class CloudServiceInfo
    {
        public int Days { get; set; }
        public int Channels { get; set; }
    }
}
