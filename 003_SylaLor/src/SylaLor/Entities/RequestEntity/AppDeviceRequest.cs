/*
 * Describes a device for an app: who is signed in (user ID, username, company), what the device is
 * (name, idiom, manufacturer, platform, OS version, type), the app version, and a TokenID.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class AppDeviceRequest
    {
        public int FK_AppID { get; set; }
        public int XnCode { get; set; }
        public Guid FK_UserID { get; set; }
        public string Username { get; set; }
        public int FK_CompanyID { get; set; }
        public string DeviceName { get; set; }
        public string AppVersion { get; set; }
        public string Idiom { get; set; }
        public string Manufacturer { get; set; }
        public string Platform { get; set; }
        public string OSVersion { get; set; }
        public string DeviceType { get; set; }
        public string TokenID { get; set; }
    }
}
