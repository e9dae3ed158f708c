using Mopups.Pages;
using PelleNix.Core.Helpers;
using PelleNix.Core.Styles;
using SylaLor.Core.Styles;
using SylaLor.Core.Widgets;

namespace SylaLor.Core.Features;

/// <summary>
/// The live map's vehicle popup: opened with the vehicle ("OnlineCar"), it gets its view model
/// when it first appears, and builds the menu items its panel lists.
/// </summary>
public partial class VehicleOnlineInfoPopup : PopupPage
{
    private VehicleOnlineInfoViewModel viewModel;

    public NavigationParameters ViewModelParameters { get; set; }

    public VehicleOnlineInfoPopup(NavigationParameters parameters)
    {
        InitializeComponent();
        ViewModelParameters = parameters;
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();
        if (viewModel != null) return;
        BindingContext = viewModel = ServiceHelpers.GetService<VehicleOnlineInfoViewModel>();
        viewModel._navigationService.Navigation = Navigation;
        viewModel._pageService = this;
        viewModel.Initialize(ViewModelParameters);
    }

    /// <summary>
    /// Only the chevron turns; the menu itself switches through ExpandMenuCommand.
    /// </summary>
    private void ExpandMenuTapped(object sender, TappedEventArgs e)
    {
        expand.Rotation = expand.Rotation == 0 ? 180 : 0;
    }

    private object LoadItemTemplate()
    {
        var item = new MenuItemView();
        item.SetBinding(MenuItemView.ImageUrlProperty, new Binding("IconMobile", converter: AppConverters.AddRootImageConverter));
        item.SetBinding(MenuItemView.TextProperty, "NameByCulture");
        return item;
    }

    /// <summary>
    /// A menu entry; a tap opens it for the popup's vehicle.
    /// </summary>
    private object LoadMenuItemTemplate()
    {
        var item = (MenuItemView)LoadItemTemplate();
        item.Margin = new Thickness(0, Dimens.MarginSm);
        var tap = new TapGestureRecognizer();
        tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.TapItemMenuCommand", source: carInfoView));
        tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
        item.GestureRecognizers.Add(tap);
        return item;
    }
}
