/*
 * Names the integer keys the app's screens are matched by; every member carries an explicit value,
 * so reordering or adding members never shifts an existing number.
 */
namespace SylaLor.Entities.Enums
{
    /// <summary>
    /// The screens' menu keys; each value is the permission id that opens the screen.
    /// </summary>
    public enum MenuKeyEnums
    {
        /// <summary>
        /// Values are sparse, so casting an unlisted int still gives a MenuKeyEnums value, only one
        /// that matches no member.
        /// </summary>
        Report_ActivityDetail = 91,
        ReportActivitySummaries = 96,
        REPORT_SPEED_OVER = 106,
        STOP_PARKING_REPORT = 111,
        MachineVehicleReport = 121,
        TransportReport = 151,
        SignalLoss = 171,
        GPS_TEMPERATURE_REPORT = 181,
        DKBGTCHUYENTIEP = 600,
        HistoryFuelsSummaries = 740,
        PourFuelKey = 750,
        MENU_FUELSUMMARIES_TOTAL = 790,
        M_VEHICLE_IMAGES = 1345,
        M_MONITORING_VIDEO = 1346,
        Camera_ChartPage = 1347,
        ListDriverPage = 1600,
        CONTRACT_INFO_VIEWLIST = 1700,
        M_SUPPORT_ISSUE_DETAIL = 1800,
        ISSUE_FEEDBACK = 1801,
        RemoteEngine = 1900,
        HOME_VEHICLE_FEE = 2000,
        M02_PaperModify = 2022,
        DeliveryPhoto = 10015
    }
}
