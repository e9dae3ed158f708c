namespace SylaLor.Entities.Enums
{
    /// <summary>
    /// Permission ids of the transport business report.
    /// </summary>
    public enum PermissionCPOC
    {
        OpenMap = 153
    }
}
