namespace SylaLor.Entities.RequestEntity
{
    public class IssueFilterRequest
    {
    }
}
