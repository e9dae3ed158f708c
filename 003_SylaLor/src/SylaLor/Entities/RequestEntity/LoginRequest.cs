/*
 * Carries login credentials and an integer app type code.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class LoginRequest
    {
        public string UserName { get; set; }
        public string Password { get; set; }
        public int AppType { get; set; }
    }
}
