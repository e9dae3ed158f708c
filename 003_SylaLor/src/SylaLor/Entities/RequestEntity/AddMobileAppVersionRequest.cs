/*
 * Describes one app version for one app and OS: a numeric VersionNumber beside a display
 * VersionName, release notes, and whether updating is required.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class AddMobileAppVersionRequest
    {
        public int FK_AppID { get; set; }
        public string OS { get; set; }
        public int VersionNumber { get; set; }
        public string VersionName { get; set; }
        public string NewInThisVersion { get; set; }
        public string Description { get; set; }
        public bool IsMustUpdate { get; set; }
        public Guid CreatedByUser { get; set; }
    }
}
