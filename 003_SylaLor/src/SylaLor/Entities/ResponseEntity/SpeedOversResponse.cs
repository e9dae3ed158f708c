/*
 * One speeding record: an order number, the vehicle code, start time, total time and distance as
 * doubles, Vmax, and start and end addresses.
 */
namespace SylaLor.Entities.ResponseEntity
{
    public class SpeedOversResponse
    {
        public int OrderNumber { get; set; }
        public string PrivateCode { get; set; }
        public DateTime StartTime { get; set; }
        public double SpeedOverTotalTime { get; set; }
        public double SpeedOverDistance { get; set; }
        public int Vmax { get; set; }
        public string StartAddress { get; set; }
        public string EndAddress { get; set; }
    }
}
