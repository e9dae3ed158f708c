namespace SylaLor.Entities.Enums
{
    /// <summary>
    /// Permission ids of report export buttons.
    /// </summary>
    public enum KeyEnum
    {
        REPORT_POURFUEL_EXPORT = 751
    }
}
