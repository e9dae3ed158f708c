/*
 * Same filters as the image statistics request (group, plate and driver lists, behaviour type, and
 * nullable MinSpeed and MaxSpeed), plus a page index and size.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class ImageStorageRequest
    {
        public int CompanyID { get; set; }
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }
        public List<int> VehicleGroup { get; set; }
        public List<string> VehiclePlates { get; set; }
        public List<string> Drivers { get; set; }
        public int BehaviorType { get; set; }
        public int? MinSpeed { get; set; }
        public int? MaxSpeed { get; set; }
        public int PageIndex { get; set; }
        public int PageSize { get; set; }
    }
}
