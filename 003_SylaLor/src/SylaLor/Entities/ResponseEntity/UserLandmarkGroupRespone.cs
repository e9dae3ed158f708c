/*
 * Describes a user's landmark group: its key and name, plus flags for system groups, for showing
 * bounds and names, and for visibility.
 */
namespace SylaLor.Entities.ResponseEntity
{
    public class UserLandmarkGroupRespone
    {
        public int PK_LandmarksGroupID { get; set; }
        public string Name { get; set; }
        public bool IsSystem { get; set; }
        public bool IsDisplayBound { get; set; }
        public bool IsDisplayName { get; set; }
        public bool IsVisible { get; set; }
    }
}
