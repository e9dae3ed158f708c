/*
 * Sends a user's settings as Configuration items and records which user made the change.
 */
using SylaLor.Entities.ResponseEntity;

namespace SylaLor.Entities.RequestEntity
{
    public class UserSettingsRequest
    {
        public Guid UserID { get; set; }
        public List<Configuration> ListUserSettings { get; set; }
        public Guid ExecutedByUser { get; set; }
    }
}
