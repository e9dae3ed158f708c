/*
 * Seeds a fixed menu of three groups (parent 0, permission 0) and the pages under them, then
 * widens users' permission lists. A user holding every id in AllPermissions gains each positive
 * menu permission and MenuPermissions id they lack. A driver without that full set gets five fixed
 * ids appended instead. SeedHome reads Users and AllPermissions, so it must run after both are
 * filled.
 */
namespace SylaLor.Server;

/// <summary>
/// The app menu. Groups have parent 0 and are what the home screen's sections filter on (2022
/// camera, 2023 reports, 1003 features); every entry below a group names the page the app opens
/// (or one of the keys NavigateMenuService maps to a page) and the permission that shows it.
/// Entries 1 and 2 are the fixed favourites (OnlinePage, RoutePage).
/// </summary>
public partial class Store
{
    public List<MenuEntry> Menu { get; } = [];

    /// <summary>
    /// Permission ids of menu entries and group buttons that no app enum names; users holding every
    /// permission get them too.
    /// </summary>
    private static readonly int[] MenuPermissions = [600, 604, 605, 1002, 2024, 2025, 2026, 2027, 1373, 1415, 1416, 1417, 1418, 1420, 10016, 10017, 10018];

    private void SeedHome()
    {
        Menu.AddRange(
        [
            new(2022, 0, "", "Camera", "Camera", "ic_camera", 0),
            new(2023, 0, "", "Báo cáo", "Reports", "ic_book", 0),
            new(1003, 0, "", "Tiện ích", "Features", "ic_stackmenu", 0),

            new(1, 1003, "OnlinePage", "Giám sát trực tuyến", "Live tracking", "ic_online", 3001),
            new(2, 1003, "RoutePage", "Xem lại lộ trình", "Route playback", "ic_route", 3002),
            new(3, 1003, "ListVehiclePage", "Danh sách xe", "Vehicle list", "ic_vehicle", 3003),
            new(4, 1003, "AlertOnlinePage", "Cảnh báo", "Alerts", "ic_bell", 526),
            new(5, 1003, "DashboardPage", "Tổng quan", "Dashboard", "ic_general", 3005),
            new(6, 1003, "DirectionPage", "Chỉ đường", "Directions", "ic_direction", 3006),
            new(7, 1003, "ListDriverPage", "Quản lý lái xe", "Drivers", "ic_driver", 1600),
            new(8, 1003, "AddDriverInfoPage", "Thêm lái xe", "Add driver", "ic_userfull", 1601),
            new(9, 1003, "ListPapersPage", "Giấy tờ xe", "Vehicle papers", "ic_cert", 3009),
            new(10, 1003, "InvalidPapersPage", "Cập nhật giấy tờ", "Update papers", "ic_addpaper", 2022),
            new(11, 1003, "ContractPage", "Hợp đồng", "Contracts", "ic_contract", 1700),
            new(12, 1003, "SupportClientPage", "Hỗ trợ khách hàng", "Customer support", "ic_customersupport", 1800),
            new(13, 1003, "SendEngineControlPage", "Điều khiển động cơ", "Remote engine", "ic_power", 1900),
            new(14, 1003, "VehicleDebtMoneyPage", "Phí dịch vụ", "Service fees", "ic_moneycircle", 2000),
            new(15, 1003, "ListDeliveryPhotoPage", "Ảnh giao hàng", "Delivery photos", "ic_multiphoto", 10015),
            new(16, 1003, "BGTForwardPage", "Truyền dữ liệu Bộ GTVT", "Ministry data forwarding", "ic_sharecircle", 600),
            new(17, 1003, "VehicleHideListPage", "Ẩn xe", "Hidden vehicles", "ic_hidden_eye", 3017),
            new(18, 1003, "FavoritesConfigurationsPage", "Cấu hình yêu thích", "Favourites", "ic_favourite", 3018),
            new(19, 1003, "RankDriverPage", "Xếp hạng lái xe", "Driver ranking", "ic_rank1", 3019),
            new(20, 1003, "SwipeCardPage", "Quẹt thẻ lái xe", "Swipe driver card", "ic_idcard", 3020),
            new(21, 1003, "AlertPassengerPage", "Cảnh báo hành khách", "Passenger alerts", "ic_passenger", 3021),
            new(22, 1003, "MessagesOnlinePage", "Tin nhắn trực tuyến", "Online messages", "ic_mail", 3022),
            new(23, 1003, "ExpenceManagementPage", "Quản lý chi phí", "Expenses", "ic_dollar", 3023),
            new(24, 1003, "HelperPage", "Hướng dẫn sử dụng", "User guide", "ic_questionmark", 3024),
            new(25, 1003, "SOSPage", "Gửi SOS", "Send SOS", "ic_sos", 3025),
            new(26, 1003, "ListAppVersionPage", "Phiên bản ứng dụng", "App versions", "ic_upgrade", 3026, SupportOnly: true),
            new(27, 1003, "CompanyPage", "Chọn công ty", "Switch company", "ic_company", 3027, SupportOnly: true),
            new(28, 1003, "BrandCompanyPage", "Chi nhánh và đại lý", "Branches and dealers", "ic_location", 3028),
            new(29, 1003, "ChangeVehicleGroupPage", "Nhóm xe", "Vehicle groups", "ic_doublecar", 2027),
            new(36, 1003, "BoundaryPage", "Hiển thị nhóm điểm", "Landmark layers", "ic_layer", 3036),

            new(30, 2022, "ImageManagingPage", "Giám sát hình ảnh", "Image monitoring", "ic_picture", 1345),
            new(31, 2022, "ListCameraVehicle", "Danh sách ảnh theo xe", "Vehicle images", "ic_photo", 1345),
            new(32, 2022, "CameraManagingPage", "Xem video trực tuyến", "Live video", "ic_video", 1346),
            new(33, 2022, "CameraTimeChart", "Xem lại video", "Video playback", "ic_camera_chart", 1347),
            new(34, 2022, "ExportVideoPage", "Xuất video qua Wi-Fi", "Export video over Wi-Fi", "ic_wifi", 3034),
            new(35, 2022, "VehicleCameraConfigPage", "Cấu hình kênh camera", "Camera channel settings", "ic_setting", 1415),

            new(40, 2023, "ActivitySummariesReportPage", "Tổng hợp hoạt động", "Activity summary", "ic_timeline", 96),
            new(41, 2023, "ActivityDetailsReportPage", "Chi tiết hoạt động", "Activity details", "ic_listnumber", 91),
            new(42, 2023, "StopParkingVehicleReportPage", "Dừng đỗ", "Stops and parking", "ic_parking", 111),
            new(43, 2023, "SpeedOversReportPage", "Vượt tốc độ", "Speeding", "ic_speedgausemax", 106),
            new(44, 2023, "QCVN31SpeedReportPage", "Tốc độ theo QCVN31", "QCVN31 speed", "ic_speedgause", 3044),
            new(45, 2023, "SignalLossReportPage", "Mất tín hiệu", "Signal loss", "ic_signal", 171),
            new(46, 2023, "ChartFuelReportPage", "Biểu đồ nhiên liệu", "Fuel chart", "ic_gaspump", 3046),
            new(47, 2023, "FuelsSummariesReportPage", "Tổng hợp nhiên liệu", "Fuel summary", "ic_gaspumpfill", 740),
            new(48, 2023, "FuelsSummariesTotalReportPage", "Tổng hợp nhiên liệu toàn đội", "Fleet fuel totals", "ic_gaspumpnofill", 790),
            new(49, 2023, "PourFuelReportPage", "Đổ, hút nhiên liệu", "Fuel pours and drains", "ic_valve", 750),
            new(50, 2023, "MachineVehicleReport", "Hoạt động máy", "Engine operation", "ic_engine", 121),
            new(51, 2023, "ReportTableTemperature", "Báo cáo nhiệt độ", "Temperature table", "ic_temperature", 181),
            new(52, 2023, "TemperatureChartPage", "Biểu đồ nhiệt độ", "Temperature chart", "ic_temperature", 3052),
            new(53, 2023, "StationDetailsPage", "Chi tiết ra vào trạm", "Station visits", "ic_location", 3053),
            new(54, 2023, "TransportBusinessPage", "Kinh doanh vận tải", "Transport business", "ic_road", 151),
            new(55, 2023, "DriverBehaviorSummaryReportPage", "Hành vi lái xe", "Driver behaviour", "ic_heartrate", 3055),
        ]);

        var extra = Menu.Select(m => m.Permission).Concat(MenuPermissions).Where(p => p > 0).ToList();
        foreach (var user in Users)
        {
            if (AllPermissions.All(user.Permissions.Contains))
            {
                user.Permissions = [.. user.Permissions, .. extra.Except(user.Permissions).Distinct()];
            }
            else if (user.UserType == Entities.Enums.UserType.Driver)
            {
                user.Permissions = [.. user.Permissions, 3001, 3002, 3019, 3024, 3025];
            }
        }
    }
}

/// <summary>
/// One menu entry: a group (ParentId 0, no key) or a page the app opens.
/// </summary>
public record MenuEntry(int Id, int ParentId, string Key, string NameVi, string NameEn, string Icon, int Permission, bool SupportOnly = false);
