namespace SylaLor.Entities.Enums
{
    /// <summary>
    /// Fuel change kinds of the pour-fuel report; ALL is the filter's no-filter entry.
    /// </summary>
    public enum FuelStatusEnum
    {
        ALL = 0,
        ADDFUEL = 1,
        OILLEAKAGE = 2,
        SUSPECTADDFUEL = 3,
        SUSPECTOILLEAKAGE = 4
    }
}
