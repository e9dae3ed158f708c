using PelleNix.Core.Interfaces;

namespace PelleNix.Core.ViewModels;

/// <summary>
/// The services every view model needs, injected as one object and handed to ViewModelBase.
/// </summary>
public class ViewModelBaseServices(INavigationService navigationService, IDialogPopupService dialogPopupService, IDisplayMessage displayMessage, IPlatformService platformService)
{
    public INavigationService NavigationService { get; } = navigationService;

    public IDialogPopupService DialogPopupService { get; } = dialogPopupService;

    public IDisplayMessage DisplayMessage { get; } = displayMessage;

    public IPlatformService PlatformService { get; } = platformService;
}
