namespace SylaLor.Entities.Enums
{
    /// <summary>
    /// Kind of user account.
    /// </summary>
    public enum UserType
    {
        Normal = 1,
        Driver = 2
    }
}
