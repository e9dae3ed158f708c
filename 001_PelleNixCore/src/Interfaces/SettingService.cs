/*
 * Persists app settings as typed properties over IPreferences, each getter returning a fixed
 * default until a value is set. The password is the exception: it is kept in SecureStorage.
 * Reading it moves any older copy found in preferences over to SecureStorage and deletes the
 * preferences entry. SecureStorage calls are awaited synchronously, so the password getter and
 * setter block the calling thread.
 */
using Microsoft.Maui.Storage;

namespace PelleNix.Core.Interfaces;

/// <summary>
/// Every value lives in the "PelleNix" preferences store, keyed by its property name. Renaming a
/// property loses its stored value.
/// </summary>
public class SettingService : ISettingService
{
    /// <summary>
    /// Every property except Password reads and writes only through this instance.
    /// </summary>
    private readonly IPreferences _preferences;

    public SettingService(IPreferences preferences)
    {
        _preferences = preferences;
    }

    /// <summary>
    /// The literal is returned until a Latitude is saved; Longitude below works the same way.
    /// </summary>
    public float Latitude
    {
        get => _preferences.Get(nameof(Latitude), 20.973993f, "PelleNix");
        set => _preferences.Set(nameof(Latitude), value, "PelleNix");
    }

    public float Longitude
    {
        get => _preferences.Get(nameof(Longitude), 105.846420f, "PelleNix");
        set => _preferences.Set(nameof(Longitude), value, "PelleNix");
    }

    public string UserName
    {
        get => _preferences.Get(nameof(UserName), string.Empty, "PelleNix");
        set => _preferences.Set(nameof(UserName), value, "PelleNix");
    }

    public string Password
    {
        get
        {
            // SecureStorage is checked first; a non-null result, even an empty one, wins over
            // preferences.
            string value = SecureStorage.Default.GetAsync(nameof(Password)).GetAwaiter().GetResult();
            if (value is not null)
            {
                return value;
            }

            // Migration path: a non-empty legacy preference is copied into SecureStorage and then
            // removed, so later reads stop at the first check. Example: preferences hold "abc" and
            // SecureStorage holds nothing, so "abc" is stored securely, deleted from preferences,
            // and returned.
            value = _preferences.Get(nameof(Password), string.Empty, "PelleNix");
            if (!string.IsNullOrEmpty(value))
            {
                SecureStorage.Default.SetAsync(nameof(Password), value).GetAwaiter().GetResult();
                _preferences.Remove(nameof(Password), "PelleNix");
            }

            return value;
        }
        set
        {
            // Null or empty clears the secure entry rather than storing an empty string.
            if (string.IsNullOrEmpty(value))
            {
                SecureStorage.Default.Remove(nameof(Password));
            }
            else
            {
                SecureStorage.Default.SetAsync(nameof(Password), value).GetAwaiter().GetResult();
            }

            // Any legacy plain copy is deleted on every write, so preferences never keep a stale
            // password after a set.
            _preferences.Remove(nameof(Password), "PelleNix");
        }
    }

    public bool RememberotpZalo
    {
        get => _preferences.Get(nameof(RememberotpZalo), false, "PelleNix");
        set => _preferences.Set(nameof(RememberotpZalo), value, "PelleNix");
    }

    public bool Rememberme
    {
        get => _preferences.Get(nameof(Rememberme), false, "PelleNix");
        set => _preferences.Set(nameof(Rememberme), value, "PelleNix");
    }

    public string CurrentFirebaseToken
    {
        get => _preferences.Get(nameof(CurrentFirebaseToken), string.Empty, "PelleNix");
        set => _preferences.Set(nameof(CurrentFirebaseToken), value, "PelleNix");
    }

    public string ReceivedNotificationType
    {
        get => _preferences.Get(nameof(ReceivedNotificationType), string.Empty, "PelleNix");
        set => _preferences.Set(nameof(ReceivedNotificationType), value, "PelleNix");
    }

    public string ReceivedNotificationValue
    {
        get => _preferences.Get(nameof(ReceivedNotificationValue), string.Empty, "PelleNix");
        set => _preferences.Set(nameof(ReceivedNotificationValue), value, "PelleNix");
    }

    public string ReceivedNotificationTitle
    {
        get => _preferences.Get(nameof(ReceivedNotificationTitle), string.Empty, "PelleNix");
        set => _preferences.Set(nameof(ReceivedNotificationTitle), value, "PelleNix");
    }

    public bool IsUpdateApp
    {
        // Defaults to true before any value is stored, as does
        // IsShowPopupWhenAppUseBatteryRestricted; the other flags default to false.
        get => _preferences.Get(nameof(IsUpdateApp), true, "PelleNix");
        set => _preferences.Set(nameof(IsUpdateApp), value, "PelleNix");
    }

    /// <summary>
    /// Stored as a string, not a bool, with an empty string when unset.
    /// </summary>
    public string FCMIsAskedNotification
    {
        get => _preferences.Get(nameof(FCMIsAskedNotification), string.Empty, "PelleNix");
        set => _preferences.Set(nameof(FCMIsAskedNotification), value, "PelleNix");
    }

    public bool IsSubscribedAllTopic
    {
        get => _preferences.Get(nameof(IsSubscribedAllTopic), false, "PelleNix");
        set => _preferences.Set(nameof(IsSubscribedAllTopic), value, "PelleNix");
    }

    public bool IsShowPopupWhenAppUseBatteryRestricted
    {
        get => _preferences.Get(nameof(IsShowPopupWhenAppUseBatteryRestricted), true, "PelleNix");
        set => _preferences.Set(nameof(IsShowPopupWhenAppUseBatteryRestricted), value, "PelleNix");
    }
}
