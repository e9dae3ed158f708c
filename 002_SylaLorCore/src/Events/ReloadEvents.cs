using CommunityToolkit.Mvvm.Messaging.Messages;

namespace SylaLor.Core.Events;

/// <summary>
/// Sent after the user changed the language; true asks the screens to reload their texts.
/// </summary>
public class OnReloadLanguageEvent(bool value) : ValueChangedMessage<bool>(value);

/// <summary>
/// Sent after a setting that changes how the pages draw (clustering) was saved.
/// </summary>
public class OnReloadPageEvent(bool value) : ValueChangedMessage<bool>(value);

/// <summary>
/// The favourite menu items saved, as comma-separated ids.
/// </summary>
public class OnReloadFavouriteEvent(string value) : ValueChangedMessage<string>(value);

/// <summary>
/// Sent after an expense was saved; the expense list reloads.
/// </summary>
public class OnReloadExpenseEvent(bool value) : ValueChangedMessage<bool>(value);

/// <summary>
/// Sent when a ticket's detail page closes; true when the ticket list must reload.
/// </summary>
public class OnReloadIssueDetailEvent(bool value) : ValueChangedMessage<bool>(value);

/// <summary>
/// Sent once the driver's id is known (SessionStorage.DriverId); the driver screens reload.
/// </summary>
public class OnReloadDriverIdEvent(bool value) : ValueChangedMessage<bool>(value);

/// <summary>
/// Sent after the online vehicle list was (re)loaded; true after a new sign-in.
/// </summary>
public class OnReloadVehicleOnline(bool value) : ValueChangedMessage<bool>(value);
