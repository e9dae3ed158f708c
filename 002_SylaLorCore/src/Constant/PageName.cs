namespace SylaLor.Core.Constant
{
    /// <summary>
    /// Navigation names of pages (a page's name is its class name).
    /// </summary>
    public static class PageName
    {
        public const string RouteReport = "RouteReportPage";
        public const string ListImageVehiclePage = "ListImageVehiclePage";
    }
}
