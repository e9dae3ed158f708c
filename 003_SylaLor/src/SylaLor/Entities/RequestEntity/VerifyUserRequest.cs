/*
 * Identifies a user by phone number and user name for an app.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class VerifyUserRequest
    {
        public string PhoneNumber { get; set; }
        public string UserName { get; set; }
        public int AppID { get; set; }
    }
}
