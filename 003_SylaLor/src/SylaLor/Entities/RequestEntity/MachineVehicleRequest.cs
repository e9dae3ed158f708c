/*
 * A paged report query over a company's vehicles and a date range, adding a minute count, a
 * boolean state and an address flag.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class MachineVehicleRequest
    {
        /// <summary>
        /// The vehicle ids travel as one string, not as a list.
        /// </summary>
        public string VehicleIDs { get; set; }
        public int CompanyID { get; set; }
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }
        public int PageIndex { get; set; }
        public int PageSize { get; set; }
        public int NumberOfMinutes { get; set; }
        public bool State { get; set; }
        public bool IsAddress { get; set; }
    }
}
