namespace SylaLor.Entities.Enums
{
    /// <summary>
    /// Status of a support issue.
    /// </summary>
    public enum IssueStatusType
    {
        Issued = 1,
        InProcess = 2,
        Resolved = 3,
        Close = 4
    }
}
