/*
 * Pairs a user name with the one-time password to check.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class VerifyOtpRequest
    {
        public string UserName { get; set; }
        public string OTP { get; set; }
    }
}
