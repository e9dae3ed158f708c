using System.Globalization;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;

namespace SylaLor.Server;

/// <summary>
/// The mobile configuration: app-wide settings, each company's configuration and each user's
/// settings, all as name/value text (bools "True"/"False", numbers with invariant digits, id lists
/// comma-separated). Also the published app versions, the registered devices and the partners'
/// branding.
/// </summary>
public partial class Store
{
    /// <summary>
    /// App-wide settings (what the app's MobileSettingHelper and HostConfigurationHelper read).
    /// </summary>
    public Dictionary<string, string> MobileSettings { get; } = new()
    {
        ["HotlineGps"] = "19006464",
        ["AuthenticationSecond"] = "120",
        ["UseBiometricAuthentication"] = "True",
        ["IsUseVehicleDebtMoney"] = "True",
        ["UseSendBehavior"] = "False",
        ["Mapzoom"] = "15",
        ["TimeSleep"] = "30",
        ["KpiDriverAlertRequestTime"] = "60000",
        ["HomeMenuDefault"] = "1,2,3,4",
        ["FavouriteItemsMaxCount"] = "8",
        ["MaxPhotoRequireForDelivery"] = "5",
        ["MinPhotoRequireForDelivery"] = "1",
        ["UrlAvatarDefault"] = "/uploads/avatar-default.png",
        ["UrlBackgroudBottomHomePage"] = "",
        ["LinkAdvertising"] = "",
        ["LinkHelperOnline"] = "/uploads/guide-online.html",
        ["LinkZalo"] = "https://zalo.me/",
        ["LinkToGoogleMap"] = "https://www.google.com/maps/dir/?api=1&destination=",
        ["AutoLogoutCountDown"] = "10",
        ["PasswordBlacklist"] = "123456,12345678,123456789,password,abc123,111111,qwerty",
    };

    /// <summary>
    /// A company's configuration (what CompanyConfigurationHelper reads), by company id.
    /// </summary>
    public Dictionary<int, Dictionary<string, string>> CompanySettings { get; } = [];

    /// <summary>
    /// A user's settings before they save their own (what MobileUserSettingHelper reads). The
    /// MB* keys are the default map position, zoom and map type (1 normal, 4 hybrid).
    /// </summary>
    public static readonly Dictionary<string, string> UserSettingDefaults = new()
    {
        ["MenuFavorite"] = "",
        ["EnableShowCluster"] = "True",
        ["ShowNotification"] = "True",
        ["UseViewAllCar"] = "True",
        ["GoogleDirection"] = "False",
        ["RouteSettingTime"] = "0",
        ["DisableFeeBAPNotifyForHiddenVehicles"] = "False",
        ["MBLatitude"] = "21.03",
        ["MBLongitude"] = "105.85",
        ["MBMapZoom"] = "13",
        ["MBMapType"] = "1",
    };

    public List<MobileAppVersionResponse> AppVersions { get; } = [];
    public List<AppDeviceRequest> AppDevices { get; } = [];
    public Dictionary<int, PartnersConfiguration> Partners { get; } = [];

    private void SeedMobileSetting()
    {
        // The online monitoring guide the help page links to.
        Uploads["guide-online.html"] = new UploadedFile(System.Text.Encoding.UTF8.GetBytes(
            "<html><body><h1>Giám sát trực tuyến</h1><p>Tab <b>Bản đồ</b> hiện vị trí các xe, cập nhật liên tục. Chạm vào xe để xem địa chỉ, trạng thái và các chức năng của xe.</p></body></html>"),
            "text/html; charset=utf-8");
        CompanySettings[1] = new()
        {
            ["CalculateRealGasNormsByTimeMaChineOnAndStop"] = "False",
            ["DayAllowRegister"] = "30",
            ["AllowedDayView_DeliveryHistories"] = "31",
            ["IsDisplayPopupSendEngineControl"] = "True",
            ["EnableOneVehicleInMultiGroup"] = "True",
            ["HideDriverViolateIconOnline"] = "False",
            ["HideDriverViolate10HIconOnline"] = "False",
            ["ConditionStateByMachine"] = "0",
        };
        CompanySettings[2] = new(CompanySettings[1])
        {
            ["CalculateRealGasNormsByTimeMaChineOnAndStop"] = "True",
            ["DayAllowRegister"] = "15",
            ["EnableOneVehicleInMultiGroup"] = "False",
            ["ConditionStateByMachine"] = "1",
        };
        Users.First(u => u.UserName == "saigon").Settings["MBLatitude"] = "10.78";
        Users.First(u => u.UserName == "saigon").Settings["MBLongitude"] = "106.7";

        var admin = Users.First(u => u.UserName == "admin").Id;
        (int Number, string Name, string News, int DaysAgo, bool Must)[] versions =
        [
            (38, "2.3.8", "Sửa lỗi hiển thị bản đồ", 120, false),
            (40, "2.4.0", "Thêm báo cáo nhiệt độ và ẩn xe", 60, true),
            (41, "2.4.1", "Cải thiện tốc độ tải danh sách xe", 14, false),
        ];
        foreach (var os in new[] { "Android", "iOS" })
        {
            foreach (var v in versions)
            {
                AppVersions.Add(new MobileAppVersionResponse
                {
                    Id = Guid.NewGuid(), FK_AppID = 11, OS = os, VersionNumber = v.Number, VersionName = v.Name, NewInThisVersion = v.News,
                    Description = $"Phát hành {Now.AddDays(-v.DaysAgo):dd/MM/yyyy}", IsMustUpdate = v.Must, CreatedByUser = admin,
                });
            }
        }

        Partners[2] = new PartnersConfiguration { Email = "hotro@saigontransport.example", Hotline = "02838123456", InAppLogo = "/uploads/avatar-default.png" };
    }

    /// <summary>
    /// Whether the value fits the user setting's kind: an id list for MenuFavorite, otherwise the
    /// same kind (bool, whole number, number) as its default.
    /// </summary>
    public static bool IsValidUserSetting(string name, string value)
    {
        if (value is null || !UserSettingDefaults.TryGetValue(name, out var sample)) return false;
        if (name == "MenuFavorite") return value.Length == 0 || value.Split(',').All(id => int.TryParse(id, out _));
        if (bool.TryParse(sample, out _)) return bool.TryParse(value, out _);
        if (int.TryParse(sample, out _)) return int.TryParse(value, out _);
        return double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out _);
    }
}
