namespace SylaLor.Entities.Constant
{
    /// <summary>
    /// Menu item ids (PK_MenuItemID) of the fixed home menu entries.
    /// </summary>
    public enum EnumMenu
    {
        Home = 1,
        Chart = 2
    }
}
