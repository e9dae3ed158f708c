using System;
using System.Globalization;

namespace SylaLor.Core.Helper
{
    /// <summary>
    /// The signed-in user's settings from the server's mobile configuration (loaded through
    /// MobileSettingHelper.Load). The MB* settings are the user's default map: position, zoom and
    /// map type (1 normal, 4 hybrid).
    /// </summary>
    public static class MobileUserSettingHelper
    {
        private static double? _latCurrentScreenMap;
        private static double? _lngCurrentScreenMap;

        public static bool EnableShowCluster => MobileSettingHelper.GetBool(nameof(EnableShowCluster), true);

        public static bool ShowNotification => MobileSettingHelper.GetBool(nameof(ShowNotification), true);

        public static bool UseViewAllCar => MobileSettingHelper.GetBool(nameof(UseViewAllCar), true);

        public static bool GoogleDirection => MobileSettingHelper.GetBool(nameof(GoogleDirection), false);

        /// <summary>
        /// The route screen's time range option; 0 or less means no preset range.
        /// </summary>
        public static int RouteSettingTime => MobileSettingHelper.GetInt(nameof(RouteSettingTime), 0);

        public static bool DisableFeeBAPNotifyForHiddenVehicles => MobileSettingHelper.GetBool(nameof(DisableFeeBAPNotifyForHiddenVehicles), false);

        /// <summary>
        /// Comma-separated ids of the user's favourite menu items; empty when none.
        /// </summary>
        public static string MenuFavorite => MobileSettingHelper.GetString(nameof(MenuFavorite), string.Empty);

        public static double LatCurrent => MobileSettingHelper.GetDouble("MBLatitude", 21.03);

        public static double LngCurrent => MobileSettingHelper.GetDouble("MBLongitude", 105.85);

        public static double Mapzoom => MobileSettingHelper.GetDouble("MBMapZoom", 13);

        public static int MapType => MobileSettingHelper.GetInt("MBMapType", 1);

        /// <summary>
        /// Where the online map looks; the user's default position until a screen sets it.
        /// </summary>
        public static double LatCurrentScreenMap
        {
            get => _latCurrentScreenMap ?? LatCurrent;
            set => _latCurrentScreenMap = value;
        }

        public static double LngCurrentScreenMap
        {
            get => _lngCurrentScreenMap ?? LngCurrent;
            set => _lngCurrentScreenMap = value;
        }

        /// <summary>
        /// Keeps a user setting's new value, as the server writes it (invariant text, "True" /
        /// "False"). Saving it on the server is the caller's call to IUserService.SetUserSettings
        /// or SetAdminUserSettings.
        /// </summary>
        public static void Set<T>(string key, T value)
        {
            MobileSettingHelper.SetValue(key, Convert.ToString(value, CultureInfo.InvariantCulture));
        }
    }
}
