namespace SylaLor.Entities.Base
{
    /// <summary>
    /// Column-setting table ids of reports (ShowHideColumnTableID).
    /// </summary>
    public enum ShowHideColumnTable
    {
        PourFuelReport = 3
    }
}
