/*
 * Returns the Guid and issue code of a support request.
 */
namespace SylaLor.Entities.ResponseEntity
{
    public class SupportRequestResponse
    {
        public Guid Id { get; set; }
        public string IssueCode { get; set; }
    }
}
