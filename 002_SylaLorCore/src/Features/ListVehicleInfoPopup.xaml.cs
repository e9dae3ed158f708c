/*
 * Hosts a popup whose view model is resolved from the service container on first appearance and
 * given the page's Navigation and the page itself as page service. Constructor parameters go once
 * to the view model's Initialize and again to its OnAppearing each time the page appears.
 * Background taps, the view model's dismissal and View_Dismissed all raise Dismissed with true.
 * The hardware back button is swallowed.
 */
using PelleNix.Core.Helpers;
using PelleNix.Core.Interfaces;
using PelleNix.Entities;
using Mopups.Pages;
using PelleNix.Localization;
using SylaLor.Core.Styles;
using Microsoft.Maui.Controls.PlatformConfiguration;
using Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific;

namespace SylaLor.Core.Features;

public partial class ListVehicleInfoPopup : PopupPage
{
    #region Properties
    /// <summary>
    /// Guards the one-time setup in OnAppearing, so later appearances reuse the same view model and
    /// don't subscribe to its Dismissed again.
    /// </summary>
    private bool _isLoaded;
    private bool IsExpand;
    private ListVehicleInfoViewModel? ViewModel { get; set; }

    public NavigationParameters ViewModelParameters { get; set; }

    private event EventHandler? ViewModelInitialized;
    #endregion

    #region Events

    /// <summary>
    /// Occurs when the popup is dismissed.
    /// </summary>
    public event EventHandler<bool>? Dismissed;
    #endregion

    #region Constructors

    public ListVehicleInfoPopup(NavigationParameters parameters) : base()
    {
        InitializeComponent();
        ViewModelParameters = parameters;
        On<iOS>().SetUseSafeArea(false);
        Microsoft.Maui.Controls.NavigationPage.SetHasNavigationBar(this, false);
        // Sizes the list to two carousel card heights minus 10; with cards of 100 the list asks
        // for 190.
        listmenu.HeightRequest = GpsDimens.MenuItemCardCarouselHeight * 2 - 10;
    }

    protected override bool OnBackgroundClicked()
    {
        Dismissed?.Invoke(this, true);
        return base.OnBackgroundClicked();
    }

    private void View_Dismissed(object sender, bool e)
    {
        Dismissed?.Invoke(this, true);
    }

    public void OnNavigatedParameter(NavigationParameters parameters)
    {
        // Parameters sent before the first OnAppearing are dropped, because the view model is only
        // created there.
        if (ViewModel is not null)
        {
            ViewModel.OnNavigatedParameter(parameters);
        }
    }

    protected override void OnAppearing()
    {
        if (!_isLoaded)
        {
            base.OnAppearing();
            BindingContext = ViewModel = ServiceHelpers.GetService<ListVehicleInfoViewModel>();
            if (ViewModel._navigationService != null)
            {
                ViewModel._navigationService.Navigation = Navigation;
            }
            ViewModel._pageService = this;
            ViewModel.Dismissed += ViewModel_Dismissed;
            ViewModelInitialized?.Invoke(this, new EventArgs());
            ViewModel.Initialize(ViewModelParameters);
            _isLoaded = true;
        }
        // Runs on every appearance, including the first, right after setup.
        ViewModel?.OnAppearing(ViewModelParameters);
    }

    private void ViewModel_Dismissed(object? sender, bool e)
    {
        Dismissed?.Invoke(this, true);
    }

    protected override void OnDisappearing()
    {
        base.OnDisappearing();
        ViewModel?.OnNavigatedFrom();
    }
    #endregion

    /// <summary>
    /// Returning true consumes the press, so the popup closes only through the view model or a
    /// background tap.
    /// </summary>
    protected override bool OnBackButtonPressed()
    {
        // disable back press, back is pressed through view model
        return true;
    }

    #region ExpandMenuTapped
    private void ExpandMenuTapped(object sender, TappedEventArgs e)
    {
        IsExpand = !IsExpand;
        if (IsExpand)
        {
            expand.Rotation = 180;
        }
        else
        {
            expand.Rotation = 0;
        }

    }
    #endregion
}
