/*
 * Asks for one issue's details in a language chosen by integer id.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class IssueDetailRequest
    {
        public Guid IssueID { get; set; }
        public int LanguageID { get; set; }
    }
}
