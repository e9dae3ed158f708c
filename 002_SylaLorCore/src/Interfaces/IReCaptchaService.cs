/*
 * Async verification from a site key and domain URL, yielding a string.
 */
using System.Threading.Tasks;

namespace SylaLor.Core.Interfaces
{
	public interface IReCaptchaService
	{
		Task<string> Verify(string siteKey, string domainUrl);
	}
}
