/*
 * A paged transport report over vehicles and dates between sets of start and end position ids. It
 * is limited to a distance band from MinKm to MaxKm and carries an ISChecked flag.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class TransportBusinessRequest
    {
        public int CompanyID { get; set; }
        public string VehicleIDs { get; set; }
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }
        public string FromPositionIds { get; set; }
        public string ToPositionIds { get; set; }
        public int PageIndex { get; set; }
        public int PageSize { get; set; }
        public double MinKm { get; set; }
        public double MaxKm { get; set; }
        public bool ISChecked { get; set; }
    }
}
