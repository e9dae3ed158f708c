/*
 * Lists channels for a vehicle plate on one date, with the XNCode.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class GetListChannelRequest
    {
        public string VehiclePlate { get; set; }
        public DateTime Date { get; set; }
        public int XNCode { get; set; }
    }
}
