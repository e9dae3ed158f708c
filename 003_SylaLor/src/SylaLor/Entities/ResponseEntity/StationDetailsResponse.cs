/*
 * One station visit: the station name, times in and out, PeriodInOutStation as a preformatted
 * string, and an IsVideoCam flag.
 */
namespace SylaLor.Entities.ResponseEntity
{
    public class StationDetailsResponse
    {
        public int OrderNumber { get; set; }
        public string Name { get; set; }
        public DateTime TimeInStation { get; set; }
        public DateTime TimeOutStation { get; set; }
        public string PeriodInOutStation { get; set; }
        public bool IsVideoCam { get; set; }
    }
}
