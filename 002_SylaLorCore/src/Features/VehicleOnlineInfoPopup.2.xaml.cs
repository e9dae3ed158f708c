/*
 * Popup page showing online information for a vehicle. The constructor binds a view model built
 * with the authentication service resolved from the shared service provider, then builds the
 * menu's item template in code. Two event handlers show and scroll, or reset and hide, the lookup
 * scroll view.
 */
using PelleNix.Core.MarkupExtensions;
using PelleNix.Core.Styles;
using SylaLor.Core.Features.Online.Event;
using SylaLor.Core.Features.Online.VMs;
using SylaLor.Core.Widgets;
using SylaLor.Entities;
using SylaLor.Entities.TranslateKeys;
using SylaLor.Service.Common;
using SylaLor.Service.Services;
using Microsoft.Maui;
using Microsoft.Maui.Controls.PlatformConfiguration;
using Microsoft.Maui.Controls.Xaml;
using Mopups.Pages;
using Mopups.Services;
using Microsoft.Maui.Controls;
using System;

namespace SylaLor.Core.Features;

public partial class VehicleOnlineInfoPopup : PopupPage
{
	public delegate void ShowHistoryMapHandler(DateTime fromTime, DateTime toTime);

    public VehicleOnlineInfoViewModel ViewModel
    {
        get => BindingContext as VehicleOnlineInfoViewModel;
        set => BindingContext = value;
    }

	public VehicleOnlineInfoPopup()
	{
		
		InitializeComponent();
		// The page builds its own view model on each construction, replacing any binding context
		// set during InitializeComponent.
		BindingContext = new VehicleOnlineInfoViewModel(SylaLor.Service.Singleton.ServiceProvider.Resolve<IAuthenticationService>());
        // This must follow InitializeComponent, which creates VehicleInfoMenu.
        VehicleInfoMenu.ItemTemplate = CreateMenuItemTemplate();
	}

    private DataTemplate CreateMenuItemTemplate()
    {
        return new DataTemplate(() =>
        {
            var menuItemView = new MenuItemView
            {
                Margin = (Thickness)((IMarkupExtension)new EdgeInsetsExtension { Vertical = Dimens.MarginSm }).ProvideValue(null)
            };
            menuItemView.SetBinding(MenuItemView.ImageUrlProperty, new Binding("IconMobile", converter: AppConverters.AddRootImageConverter));
            menuItemView.SetBinding(MenuItemView.TextProperty, new Binding("NameByCulture"));
            var tapGesture = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
            // The source is carInfoView, so the command comes from the page-level view model
            // rather than the menu item.
            tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.TapItemMenuCommand", source: carInfoView));
            // The tapped item's own binding context becomes the command parameter.
            tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            menuItemView.GestureRecognizers.Add(tapGesture);
            return menuItemView;
        });
    }

    private void AddrItemsViewInLookupScrollView(object sender, EventArgs e)
    {
        if (ScrollViewInLookup == null)
        {
            return;
        }

        // The async lambda runs as async void, so callers never wait for the scroll to finish.
        var action = new Action(async () =>
        {
            await ScrollViewInLookup.ScrollToAsync(0, searchAddressScrollView.MaximumHeightRequest, false);
        });
        if (ScrollViewInLookup.IsVisible)
        {
            action();
            return;
        }

        // A hidden view is shown disabled and faded in; the fade is not awaited, so the scroll
        // starts at once.
        ScrollViewInLookup.IsEnabled = false;
        ScrollViewInLookup.IsVisible = true;
        _ = ScrollViewInLookup.FadeTo(1, 500);
        action();
    }

    private void HideAddrItemsViewInLookupScrollView(object sender, EventArgs e)
    {
        if (ScrollViewInLookup == null)
        {
            return;
        }

        // The reset scroll is not awaited before the view is hidden.
        ScrollViewInLookup.ScrollToAsync(0, 0, false);
        ScrollViewInLookup.IsVisible = false;
    }
}
