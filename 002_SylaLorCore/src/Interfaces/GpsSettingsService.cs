/*
 * Persists user and app settings as typed properties backed by IPreferences, reading the store on
 * every get and writing it on every set, so the object itself caches nothing. Each getter passes a
 * default that applies only while the key is absent. CurrentLanguage is kept as JSON text of a
 * Locale rather than as a primitive.
 */
using PelleNix.Core.Helpers;
using PelleNix.Core.Interfaces;
using PelleNix.Localization;

using SylaLor.Core.Helper;

using Microsoft.Maui.Storage;

using System.Text.Json;

namespace SylaLor.Core.Interfaces
{
    /// <summary>
    /// Keys are the property names, so renaming a property drops its saved value. Every value uses
    /// the "SylaLor" share name except CurrentLanguage, which uses "PelleNix".
    /// </summary>
    public class GpsSettingsService : SettingService, IGpsSettingsService
    {
        /// <summary>
        /// Holds the same preferences instance that the constructor also hands to the base
        /// SettingService.
        /// </summary>
        private readonly IPreferences _preferences;

        public GpsSettingsService(IPreferences preferences) : base(preferences)
        {
            _preferences = preferences;
        }

        public int MapType
        {
            // The default depends on MobileUserSettingHelper.MapType at the moment of the read: 4
            // or 5 gives 2, and any other value gives 0. Once a value has been saved, the helper
            // no longer affects the result.
            get => _preferences.Get(nameof(MapType), (MobileUserSettingHelper.MapType == 4 || MobileUserSettingHelper.MapType == 5) ? 2 : 0, "SylaLor");
            set => _preferences.Set(nameof(MapType), value, "SylaLor");
        }

        public int RouteSettingTime
        {
            get => _preferences.Get(nameof(RouteSettingTime), 4, "SylaLor");
            set => _preferences.Set(nameof(RouteSettingTime), value, "SylaLor");
        }

        public int SortOrder
        {
            get => _preferences.Get(nameof(SortOrder), 5, "SylaLor");
            set => _preferences.Set(nameof(SortOrder), value, "SylaLor");
        }

        public string FavoritesVehicleImage
        {
            get => _preferences.Get(nameof(FavoritesVehicleImage), string.Empty, "SylaLor");
            set => _preferences.Set(nameof(FavoritesVehicleImage), value, "SylaLor");
        }

        public int ShowViewVehicleImage
        {
            get => _preferences.Get(nameof(ShowViewVehicleImage), 10, "SylaLor");
            set => _preferences.Set(nameof(ShowViewVehicleImage), value, "SylaLor");
        }

        public int NoticeIdAfterLogin
        {
            get => _preferences.Get(nameof(NoticeIdAfterLogin), 0, "SylaLor");
            set => _preferences.Set(nameof(NoticeIdAfterLogin), value, "SylaLor");
        }

        public string FavoritesVehicleOnline
        {
            get => _preferences.Get(nameof(FavoritesVehicleOnline), string.Empty, "SylaLor");
            set => _preferences.Set(nameof(FavoritesVehicleOnline), value, "SylaLor");
        }

        public string FavoritesIssue
        {
            get => _preferences.Get(nameof(FavoritesIssue), string.Empty, "SylaLor");
            set => _preferences.Set(nameof(FavoritesIssue), value, "SylaLor");
        }

        public bool IsShowBGTForwardPage
        {
            // Defaults to true until a value is stored.
            get => _preferences.Get(nameof(IsShowBGTForwardPage), true, "SylaLor");
            set => _preferences.Set(nameof(IsShowBGTForwardPage), value, "SylaLor");
        }

        /// <summary>
        /// Light, Dark, System default
        /// </summary>
        public int CurrentTheme
        {
            get => _preferences.Get(nameof(CurrentTheme), 0, "SylaLor");
            set => _preferences.Set(nameof(CurrentTheme), value, "SylaLor");
        }

        public bool IsEnableLoginByBiometric
        {
            get => _preferences.Get(nameof(IsEnableLoginByBiometric), false, "SylaLor");
            set => _preferences.Set(nameof(IsEnableLoginByBiometric), value, "SylaLor");
        }

        public Locale CurrentLanguage
        {
            get
            {
                // The default is itself the JSON text of the vi-VN locale, so a missing key
                // deserialises to that locale. Null options mean System.Text.Json defaults on both
                // read and write.
                var json = _preferences.Get(nameof(CurrentLanguage), JsonSerializer.Serialize(Locale.GetCountryByCode("vi-VN"), (JsonSerializerOptions?)null), "PelleNix");
                // Deserialize rejects an empty string, so stored empty text falls through to the
                // vi-VN locale instead.
                if (!string.IsNullOrEmpty(json))
                    return JsonSerializer.Deserialize<Locale>(json, (JsonSerializerOptions?)null);
                return Locale.GetCountryByCode("vi-VN");
            }
            // Setting null stores the text null, which the getter then returns as a null Locale
            // rather than the vi-VN default.
            set => _preferences.Set(nameof(CurrentLanguage), JsonSerializer.Serialize(value, (JsonSerializerOptions?)null), "PelleNix");
        }


        public string LastSeenWarningHideVehicleDebtDate
        {
            // Stored as plain text, so the format is whatever callers write. Empty means no value
            // has been stored yet, or an empty one was.
            get => _preferences.Get(nameof(LastSeenWarningHideVehicleDebtDate), string.Empty, "SylaLor");
            set => _preferences.Set(nameof(LastSeenWarningHideVehicleDebtDate), value, "SylaLor");
        }

        public string LastSeenWarningIssueFeedBack
        {
            get => _preferences.Get(nameof(LastSeenWarningIssueFeedBack), string.Empty, "SylaLor");
            set => _preferences.Set(nameof(LastSeenWarningIssueFeedBack), value, "SylaLor");
        }
    }
}
