/*
 * Home page view model that loads the app menu when initialized and again whenever an
 * OnReloadFavouriteEvent arrives, for example after favourites are saved. It also takes the bottom
 * background URL from mobile settings.
 */
using PelleNix.Core;
using PelleNix.Core.Interfaces;
using PelleNix.Core.ViewModels;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using SylaLor.Core.Helper;
using SylaLor.Entities.Constant;
using Microsoft.Maui.ApplicationModel;

namespace SylaLor.Core.Features;

public partial class HomeViewModel : MenuNavigatePageBase, IRecipient<OnReloadFavouriteEvent>
{
    [ObservableProperty] private string _urlBackgroudBottom;

    public HomeViewModel(ViewModelBaseServices baseServices) : base(baseServices)
    {
    }

    public override void Initialize(NavigationParameters parameters)
    {
        base.Initialize(parameters);
        GetListAppMenu();
        UrlBackgroudBottom = MobileSettingHelper.UrlBackgroudBottomHomePage;
    }

    /// <summary>
    /// The menu or its favourites were (re)loaded: the grid shows them again.
    /// </summary>
    public void Receive(OnReloadFavouriteEvent message)
    {
        GetListAppMenu();
    }

    [RelayCommand]
    void PushWeb()
    {
        // Does nothing when no advertising link is configured. Otherwise it opens the link through
        // the platform launcher inside SafeExecute.
        if (!string.IsNullOrEmpty(MobileSettingHelper.LinkAdvertising))
        {
            SafeExecute(async () => { await Launcher.OpenAsync(new Uri(MobileSettingHelper.LinkAdvertising)); });
        }
    }
}
