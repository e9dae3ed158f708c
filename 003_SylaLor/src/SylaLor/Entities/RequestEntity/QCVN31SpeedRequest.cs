/*
 * A paged speed report query over vehicles and a date range, with one boolean IsOptionData option.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class QCVN31SpeedRequest
    {
        public string VehicleIDs { get; set; }
        public int CompanyID { get; set; }
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }
        public int PageIndex { get; set; }
        public int PageSize { get; set; }
        public bool IsOptionData { get; set; }
    }
}
