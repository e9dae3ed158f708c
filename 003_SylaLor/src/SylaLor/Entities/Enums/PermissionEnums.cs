namespace SylaLor.Entities.Enums
{
    /// <summary>
    /// Permission ids of the driver list's actions.
    /// </summary>
    public static class PermissionEnums
    {
        public const int ADD_DRIVER = 1601;
        public const int DELETE_DRIVER = 1602;
    }
}
