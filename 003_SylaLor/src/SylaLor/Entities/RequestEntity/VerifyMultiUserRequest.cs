/*
 * Verifies a user name together with its phone number and a code.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class VerifyMultiUserRequest
    {
        public string UserName { get; set; }
        public string PhoneNumber { get; set; }
        public string VerifyCode { get; set; }
    }
}
