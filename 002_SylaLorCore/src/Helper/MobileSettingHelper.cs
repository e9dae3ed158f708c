using System.Collections.Generic;
using System.Globalization;
using SylaLor.Entities.ResponseEntity;

namespace SylaLor.Core.Helper
{
    /// <summary>
    /// The app-wide settings of the server's mobile configuration. The configuration (app, company
    /// and user settings as name/value text) is kept here for all the settings helpers; Load fills
    /// it from IMobileSettingService.GetAllMobileConfigs. A setting the server did not send reads
    /// as its default.
    /// </summary>
    public static class MobileSettingHelper
    {
        private static Dictionary<string, string> _settings = new();

        /// <summary>
        /// Replaces the kept configuration with the server's answer. Without a session the server
        /// sends the app settings only; after sign-in it adds the company's and the user's.
        /// </summary>
        public static void Load(IEnumerable<Configuration> settings)
        {
            var values = new Dictionary<string, string>();
            if (settings != null)
            {
                foreach (var setting in settings)
                {
                    if (!string.IsNullOrEmpty(setting?.Name))
                    {
                        values[setting.Name] = setting.Value;
                    }
                }
            }
            _settings = values;
        }

        public static string HotlineGps => GetString(nameof(HotlineGps), string.Empty);

        /// <summary>
        /// Seconds a verification code stays valid.
        /// </summary>
        public static int AuthenticationSecond => GetInt(nameof(AuthenticationSecond), 120);

        public static bool UseBiometricAuthentication => GetBool(nameof(UseBiometricAuthentication), false);

        public static bool IsUseVehicleDebtMoney => GetBool(nameof(IsUseVehicleDebtMoney), false);

        public static bool UseSendBehavior => GetBool(nameof(UseSendBehavior), false);

        public static int Mapzoom => GetInt(nameof(Mapzoom), 15);

        /// <summary>
        /// Minutes in the background after which the vehicle list is reloaded.
        /// </summary>
        public static int TimeSleep => GetInt(nameof(TimeSleep), 30);

        /// <summary>
        /// Milliseconds between two reads of the driver's alerts.
        /// </summary>
        public static int KpiDriverAlertRequestTime => GetInt(nameof(KpiDriverAlertRequestTime), 60000);

        /// <summary>
        /// Comma-separated ids of the menu items the vehicle popup always offers.
        /// </summary>
        public static string HomeMenuDefault => GetString(nameof(HomeMenuDefault), "0");

        public static int FavouriteItemsMaxCount => GetInt(nameof(FavouriteItemsMaxCount), 8);

        public static int MaxPhotoRequireForDelivery => GetInt(nameof(MaxPhotoRequireForDelivery), 5);

        public static int MinPhotoRequireForDelivery => GetInt(nameof(MinPhotoRequireForDelivery), 1);

        public static string UrlAvatarDefault => GetString(nameof(UrlAvatarDefault), string.Empty);

        public static string UrlBackgroudBottomHomePage => GetString(nameof(UrlBackgroudBottomHomePage), string.Empty);

        public static string LinkAdvertising => GetString(nameof(LinkAdvertising), string.Empty);

        public static string LinkHelperOnline => GetString(nameof(LinkHelperOnline), string.Empty);

        public static string LinkZalo => GetString(nameof(LinkZalo), string.Empty);

        /// <summary>
        /// Directions link; the destination "lat,lng" is appended to it.
        /// </summary>
        public static string LinkToGoogleMap => GetString(nameof(LinkToGoogleMap), "https://www.google.com/maps/dir/?api=1&destination=");

        internal static string GetString(string name, string fallback) =>
            _settings.TryGetValue(name, out var value) && value != null ? value : fallback;

        internal static bool GetBool(string name, bool fallback) =>
            _settings.TryGetValue(name, out var value) && bool.TryParse(value, out var result) ? result : fallback;

        internal static int GetInt(string name, int fallback) =>
            _settings.TryGetValue(name, out var value) && int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out var result) ? result : fallback;

        internal static double GetDouble(string name, double fallback) =>
            _settings.TryGetValue(name, out var value) && double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out var result) ? result : fallback;

        internal static void SetValue(string name, string value) => _settings[name] = value;
    }
}
