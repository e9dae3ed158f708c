namespace SylaLor.Entities.Enums
{
    /// <summary>
    /// Expiry filter of the paper list; its text key is PAPERALERTTYPE_ plus the name, and the lowest value is the default.
    /// </summary>
    public enum PaperAlertType
    {
        ALL = 0,
        BEFORE_EXPIRY = 1,
        EXPIRING_SOON = 2,
        EXPIRED = 3
    }
}
