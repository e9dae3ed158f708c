/*
 * Android IReCaptchaService that ignores its arguments and completes at once with an empty string.
 */
using SylaLor.Core.Interfaces;

namespace SylaLor.Core.Platforms.Android.DependencyServices
{
    public class ReCaptchaService : IReCaptchaService
    {
        public Task<string> Verify(string siteKey, string domainUrl) => Task.FromResult(string.Empty);
    }
}
