namespace SylaLor.Entities.Enums
{
    /// <summary>
    /// Permission ids shared by several screens.
    /// </summary>
    public enum PermissionCommon
    {
        UPDATE_PAPERINFO = 2023
    }
}
