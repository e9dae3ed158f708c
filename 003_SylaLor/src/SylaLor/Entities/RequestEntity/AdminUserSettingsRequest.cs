/*
 * A user's latitude and longitude, plus map type and zoom, each held in a byte (0 to 255).
 */
namespace SylaLor.Entities.RequestEntity
{
    public class AdminUserSettingsRequest
    {
        public Guid FK_UserID { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public byte MapType { get; set; }
        public byte MapZoom { get; set; }
    }
}
