/*
 * Names the target number, the user and the device for an OTP verification.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class VerifyOtpZaloRequest
    {
        public string TargetNumber { get; set; }
        public string UserName { get; set; }
        public string DeviceName { get; set; }
    }
}
