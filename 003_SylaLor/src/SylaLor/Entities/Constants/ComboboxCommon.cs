namespace SylaLor.Entities.Constants
{
    /// <summary>
    /// Shared combobox entries.
    /// </summary>
    public enum ComboboxCommon
    {
        All = 0
    }
}
