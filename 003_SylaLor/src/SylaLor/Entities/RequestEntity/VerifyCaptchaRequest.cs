/*
 * Pairs a captcha secret with the response token to be verified.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class VerifyCaptchaRequest
    {
        public string Secret { get; set; }
        public string Response { get; set; }
    }
}
