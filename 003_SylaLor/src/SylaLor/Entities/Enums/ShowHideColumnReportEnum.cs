namespace SylaLor.Entities.Enums
{
    /// <summary>
    /// Column-setting table ids of reports (ShowHideColumnTableID).
    /// </summary>
    public enum ShowHideColumnReportEnum
    {
        TemperatureReport = 11
    }
}
