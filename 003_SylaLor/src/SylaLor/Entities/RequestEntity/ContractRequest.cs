/*
 * Contract query over a date range for vehicles listed by long IDs.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class ContractRequest
    {
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }
        public List<long> VehicleIDs { get; set; }
    }
}
