/*
 * Pairs a phone number with its verification code and an app id.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class VerifyCodeRequest
    {
        public string PhoneNumber { get; set; }
        public string VerifyCode { get; set; }
        public int AppID { get; set; }
    }
}
