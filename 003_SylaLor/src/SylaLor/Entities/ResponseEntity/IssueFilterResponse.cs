namespace SylaLor.Entities.ResponseEntity
{
    public class IssueFilterResponse
    {
    }
}
