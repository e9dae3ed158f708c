/*
 * Holds a partner's contact email, hotline and in-app logo as plain strings.
 */
namespace SylaLor.Entities.ResponseEntity
{
    public class PartnersConfiguration
    {
        public string Email { get; set; }
        public string Hotline { get; set; }
        public string InAppLogo { get; set; }
    }
}
