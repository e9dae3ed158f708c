/*
 * Opens a device stream for the values that match an integer condition type, along with the
 * source, user and session.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class StreamDeviceRequest
    {
        public int ConditionType { get; set; }
        public List<string> ConditionValues { get; set; }
        public int Source { get; set; }
        public string User { get; set; }
        public string SessionID { get; set; }
    }
}
