/*
 * Carries the editable fields of a mobile app version, picked by its Guid Id, plus the Guid of the
 * user making the change.
 */
namespace SylaLor.Entities.ResponseEntity
{
    public class EditMobileAppVersionRequest
    {
        public Guid Id { get; set; }
        public string NewInThisVersion { get; set; }
        public string Description { get; set; }
        public bool IsMustUpdate { get; set; }
        public Guid UpdatedByUser { get; set; }
    }
}
