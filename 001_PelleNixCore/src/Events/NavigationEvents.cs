using PelleNix.Core.Interfaces;
using CommunityToolkit.Mvvm.Messaging.Messages;

namespace PelleNix.Core.Events;

/// <summary>
/// Sent after a page is popped, carrying the parameters handed back to the pages below it.
/// </summary>
public class NavigationParameterEvent(NavigationParameters value) : ValueChangedMessage<NavigationParameters>(value);

/// <summary>
/// Sent for the page that was popped; its view model destroys itself.
/// </summary>
public class NavigationDestroyEvent(Page value) : ValueChangedMessage<Page>(value);

/// <summary>
/// Sent when the app goes to the background.
/// </summary>
public class OnSleepEvent;

/// <summary>
/// Sent when the app comes back to the foreground.
/// </summary>
public class OnResumeEvent;
