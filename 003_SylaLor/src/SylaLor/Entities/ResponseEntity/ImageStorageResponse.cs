/*
 * Describes one stored image event: an int id, the vehicle's plate and code, the driver, the time,
 * an AICAMEventType behaviour, speed, coordinates, address and channel.
 */
using SylaLor.Entities.Enums;

namespace SylaLor.Entities.ResponseEntity
{
    public class ImageStorageResponse
    {
        public int Id { get; set; }
        public string VehiclePlate { get; set; }
        public string PrivateCode { get; set; }
        public string DriverName { get; set; }
        public DateTime Time { get; set; }
        public AICAMEventType BehaviorType { get; set; }
        public int Speed { get; set; }
        /// <summary>
        /// Latitude and Longitude are doubles here, unlike the float pair in
        /// DeliveryHistoryResponse.
        /// </summary>
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public string Address { get; set; }
        public int Channel { get; set; }
    }
}
