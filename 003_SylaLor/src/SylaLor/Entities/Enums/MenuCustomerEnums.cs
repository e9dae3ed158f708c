namespace SylaLor.Entities.Enums
{
    /// <summary>
    /// Permission ids of customer report buttons.
    /// </summary>
    public enum MenuCustomerEnums
    {
        MOB_GPSCUSTOMER_EXCELBTN_TEMPERATUREREPORT = 182
    }
}
