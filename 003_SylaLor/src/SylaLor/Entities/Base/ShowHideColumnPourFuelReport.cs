namespace SylaLor.Entities.Base
{
    /// <summary>
    /// Column ids of the pour-fuel report's column settings.
    /// </summary>
    public enum ShowHideColumnPourFuelReport
    {
        Time = 1,
        TotalPour = 2,
        FuelStatus = 3,
        Location = 4
    }
}
