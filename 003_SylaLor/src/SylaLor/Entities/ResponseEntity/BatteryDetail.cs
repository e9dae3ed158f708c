/*
 * Holds a battery level and an integer status code.
 */
namespace SylaLor.Entities.ResponseEntity
{
    public class BatteryDetail
    {
        public int Level { get; set; }
        public int BatteryStatus { get; set; }
    }
}
