/*
 * Details one passenger alert with the same fields as AlertOnlineDetailResponse except driver name
 * and velocity: content, vehicle, alert type, times, position, address, status and processing
 * data.
 */
namespace SylaLor.Entities.ResponseEntity
{
    public class AlertPassengerResponse
    {
        public string Content { get; set; }
        public int Id { get; set; }
        public int FK_CompanyID { get; set; }
        public long FK_VehicleID { get; set; }
        public string VehiclePlate { get; set; }
        public string PrivateCode { get; set; }
        public int FK_AlertTypeID { get; set; }
        public string AlertName { get; set; }
        public string IconMobile { get; set; }
        public DateTime StartTime { get; set; }
        /// <summary>
        /// EndTime and ProccessTime are nullable, while StartTime is always set.
        /// </summary>
        public DateTime? EndTime { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public string Address { get; set; }
        public int Status { get; set; }
        public string ProccessContent { get; set; }
        public string ProccessUser { get; set; }
        public DateTime? ProccessTime { get; set; }
    }
}
