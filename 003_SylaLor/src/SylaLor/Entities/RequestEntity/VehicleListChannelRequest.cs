/*
 * Asks for camera channels for vehicles given by plate, with XNCode, language and app ids.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class VehicleListChannelRequest
    {
        public List<string> ListVehiclePlate { get; set; }
        public int XNCode { get; set; }
        public int LanguageID { get; set; }
        public int AppID { get; set; }
    }
}
