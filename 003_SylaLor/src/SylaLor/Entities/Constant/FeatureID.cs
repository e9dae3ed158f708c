namespace SylaLor.Entities.Constant
{
    /// <summary>
    /// Feature ids; they are also the permission ids that enable the feature.
    /// </summary>
    public enum FeatureID
    {
        GENERAL_TOTAL_ALERT = 2100
    }
}
