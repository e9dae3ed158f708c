namespace SylaLor.Entities.Enums
{
    /// <summary>
    /// Kind of a side-menu entry.
    /// </summary>
    public enum MenuType
    {
        Item = 0
    }
}
