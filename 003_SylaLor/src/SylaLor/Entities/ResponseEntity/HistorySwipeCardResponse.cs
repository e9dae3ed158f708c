/*
 * Records one card swipe on a vehicle: the vehicle's id, plate and code, the driver with name and
 * license, the creation time, a user name, and the result as a ReturnCodeDriverCard value.
 */
using SylaLor.Entities.Enums;

namespace SylaLor.Entities.ResponseEntity
{
    public class HistorySwipeCardResponse
    {
        public int Id { get; set; }
        public long FK_VehicleID { get; set; }
        public string VehiclePlate { get; set; }
        public string PrivateCode { get; set; }
        public int DriverID { get; set; }
        public string DriverName { get; set; }
        public string DriverLicense { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public string UserName { get; set; }
        public ReturnCodeDriverCard ReturnCode { get; set; }
    }
}
