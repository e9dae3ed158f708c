/*
 * Describes one captured camera image: URL, channel number and name, capture time, speed, address,
 * coordinates, and the vehicle's plate and code.
 */
namespace SylaLor.Entities.ResponseEntity
{
    public class ImageInfoRespone
    {
        public string Url { get; set; }
        public string ChannelName { get; set; }
        public DateTime Time { get; set; }
        public int Speed { get; set; }
        public string CurrentAddress { get; set; }
        public string VehiclePlate { get; set; }
        public string PrivateCode { get; set; }
        /// <summary>
        /// Channel and ChannelName are set independently, and nothing here keeps them in step.
        /// </summary>
        public int Channel { get; set; }
        public double Lat { get; set; }
        public double Lng { get; set; }
        /// <summary>
        /// The number of images matching the search, all pages together.
        /// </summary>
        public int TotalCount { get; set; }
    }
}
