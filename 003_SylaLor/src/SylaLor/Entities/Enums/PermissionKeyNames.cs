namespace SylaLor.Entities.Enums
{
    /// <summary>
    /// Permission ids that screens check in XAML; Undefined needs no permission.
    /// </summary>
    public enum PermissionKeyNames
    {
        Undefined = 0,
        ViewAlert = 526,
        ViewDriver = 1600
    }
}
