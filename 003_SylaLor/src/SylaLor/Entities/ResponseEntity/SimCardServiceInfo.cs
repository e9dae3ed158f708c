/*
 * Describes a SIM card service by its code, network name and integer capacity.
 */
namespace SylaLor.Entities.ResponseEntity
{
    public class SimCardServiceInfo
    {
        public string Code { get; set; }
        public string Network { get; set; }
        public int Capacity { get; set; }
    }
}
