/*
 * Asks for the online vehicles a user can see, scoped by company, XnCode, user type, company type
 * and app.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class VehicleOnlineRequest
    {
        public Guid UserID { get; set; }
        public int CompanyID { get; set; }
        public int XnCode { get; set; }
        public int UserType { get; set; }
        public int CompanyType { get; set; }
        public int AppID { get; set; }
    }
}
