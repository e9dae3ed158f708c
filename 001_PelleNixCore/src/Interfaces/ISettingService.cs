/*
 * Read-write settings contract: a float latitude and longitude pair, plus login, notification and
 * app-state fields.
 */
namespace PelleNix.Core.Interfaces;

public interface ISettingService
{
    float Latitude { get; set; }

    float Longitude { get; set; }

    #region Login

    string UserName { get; set; }

    string Password { get; set; }

    bool Rememberme { get; set; }

    /// <summary>
    /// Besides credentials, the Login region also holds the token, notification, update, topic and
    /// battery-popup fields.
    /// </summary>
    string CurrentFirebaseToken { get; set; }

    string ReceivedNotificationType { get; set; }

    string ReceivedNotificationValue { get; set; }

    string ReceivedNotificationTitle { get; set; }

    bool RememberotpZalo { get; set; }

    bool IsUpdateApp { get; set; }

    bool IsSubscribedAllTopic { get; set; }

    bool IsShowPopupWhenAppUseBatteryRestricted { get; set; }
    #endregion Login
}
