namespace SylaLor.Entities.Enums
{
    /// <summary>
    /// Permission ids of report buttons.
    /// </summary>
    public static class ButtonKey
    {
        public const int CreateReportStopPackingExcell = 112;
    }
}
