/*
 * Holds an order number, a DT timestamp and Velocities as a single string.
 */
namespace SylaLor.Entities.ResponseEntity
{
    public class QCVN31SpeedResponse
    {
        public int OrderNumber { get; set; }
        public DateTime DT { get; set; }
        public string Velocities { get; set; }
    }
}
