namespace SylaLor.Entities.Enums
{
    /// <summary>
    /// Route time range; the value is also the segment index (1H, 4H, 8H, 24H, Other).
    /// </summary>
    public enum TimeRouteType
    {
        OneHour = 0,
        FourHour = 1,
        EightHour = 2,
        Today = 3,
        OtherTime = 4
    }
}
