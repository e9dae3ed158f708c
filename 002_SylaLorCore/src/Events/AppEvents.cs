using CommunityToolkit.Mvvm.Messaging.Messages;
using SylaLor.Entities.Enums;

namespace SylaLor.Core.Events;

/// <summary>
/// Sent when a push notice arrives while the app is open; the main page then opens the page the
/// notice points to (true: the app is already open).
/// </summary>
public class FireBaseCloudMessageEvent(bool value) : ValueChangedMessage<bool>(value);

/// <summary>
/// A camera message from the center hub for the signed-in user, as the hub sent it.
/// </summary>
public class UserMessageCameraEvent(string value) : ValueChangedMessage<string>(value);

/// <summary>
/// A user action to report to the center hub (when UseSendBehavior is on).
/// </summary>
public class UserBehaviorEvent(UserBehavior value) : ValueChangedMessage<UserBehavior>(value);

/// <summary>
/// What a user did where: the screen, the action id and, for an action inside a feature, its id.
/// </summary>
public class UserBehavior
{
    public MenuKeyEnums Page { get; set; }
    public int ActionType { get; set; }
    public int? FeatureID { get; set; }
}

/// <summary>
/// The user actions reported as user behaviour (UserBehavior.ActionType).
/// </summary>
public enum UserActionType
{
    /// <summary>
    /// The user opened one of the main tabs.
    /// </summary>
    CHANGE_SCREEN_TAB_GPS = 1
}
