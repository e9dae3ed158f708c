using PelleNix.Core.Events;
using PelleNix.Core.Interfaces;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Messaging;

namespace PelleNix.Core.ViewModels;

/// <summary>
/// Base of the framework's view models. It listens for the navigation and app-lifecycle messages
/// until it is destroyed and turns them into the virtual hooks below. The page that owns it sets
/// _pageService and the navigation of _navigationService.
/// </summary>
public abstract class ViewModelBase : ObservableObject,
    IRecipient<NavigationParameterEvent>, IRecipient<NavigationDestroyEvent>, IRecipient<OnSleepEvent>, IRecipient<OnResumeEvent>
{
    public INavigationService _navigationService;
    protected readonly IDialogPopupService _dialogpopup;
    protected readonly IDisplayMessage _displayMessage;
    protected readonly IPlatformService _platformService;
    public Page _pageService;

    protected ViewModelBase(ViewModelBaseServices baseServices)
    {
        _navigationService = baseServices.NavigationService;
        _dialogpopup = baseServices.DialogPopupService;
        _displayMessage = baseServices.DisplayMessage;
        _platformService = baseServices.PlatformService;
        WeakReferenceMessenger.Default.RegisterAll(this);
    }

    /// <summary>
    /// Called once with the parameters the page was opened with (possibly empty).
    /// </summary>
    public virtual void Initialize(NavigationParameters parameters)
    {
    }

    public virtual void OnNavigatedTo(NavigationParameters parameters)
    {
    }

    /// <summary>
    /// Called with the parameters handed back when a page above this one closes, or given when
    /// its tab is selected.
    /// </summary>
    public virtual void OnNavigatedParameter(NavigationParameters parameters)
    {
    }

    /// <summary>
    /// Called when the page closes; the view model stops listening for messages.
    /// </summary>
    public virtual void OnDestroy()
    {
        WeakReferenceMessenger.Default.UnregisterAll(this);
    }

    public virtual void OnSleep()
    {
    }

    public virtual void OnResume()
    {
    }

    public void Receive(NavigationParameterEvent message)
    {
        OnNavigatedParameter(message.Value);
    }

    public void Receive(NavigationDestroyEvent message)
    {
        if (message.Value is not null && (message.Value == _pageService || message.Value.BindingContext == this))
        {
            OnDestroy();
        }
    }

    public void Receive(OnSleepEvent message)
    {
        OnSleep();
    }

    public void Receive(OnResumeEvent message)
    {
        OnResume();
    }
}
