/*
 * Identifies an issue to delete and the user acting on it.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class IssueDeleteRequest
    {
        public Guid IssueID { get; set; }
        public Guid UserID { get; set; }
    }
}
