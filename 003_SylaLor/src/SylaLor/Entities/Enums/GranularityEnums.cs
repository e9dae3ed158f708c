namespace SylaLor.Entities.Enums
{
    /// <summary>
    /// Route detail granularity; its text key is GRANULARITYENUMS_ plus the upper-cased name.
    /// </summary>
    public enum GranularityEnums
    {
        Normal = 1
    }
}
