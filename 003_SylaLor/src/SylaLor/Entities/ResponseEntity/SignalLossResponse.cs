/*
 * One signal loss period: start and end times, TotalTimes as a TimeSpan, start and end addresses,
 * a status text and the vehicle code. TotalTimes is set separately and is not derived from the two
 * times.
 */
namespace SylaLor.Entities.ResponseEntity
{
    public class SignalLossResponse
    {
        public int OrderNumber { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public TimeSpan TotalTimes { get; set; }
        public string StartAddress { get; set; }
        public string EndAddress { get; set; }
        public string Status { get; set; }
        public string PrivateCode { get; set; }
    }
}
