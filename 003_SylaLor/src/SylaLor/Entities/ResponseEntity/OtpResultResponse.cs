/*
 * Wraps a single string property, OTP, and holds nothing else.
 */
namespace SylaLor.Entities.ResponseEntity
{
    public class OtpResultResponse
    {
        public string OTP { get; set; }
    }
}
