namespace SylaLor.Entities.Enums
{
    /// <summary>
    /// Permission ids of the transport business report's images.
    /// </summary>
    public enum PermissionDMS
    {
        IMAGE = 154
    }
}
