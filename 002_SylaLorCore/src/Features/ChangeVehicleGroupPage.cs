using PelleNix.Core.Styles;
using PelleNix.Core.Widgets;

namespace SylaLor.Core.Features;

/// <summary>
/// Modal screen assigning the chosen vehicles to vehicle groups, or removing them; the toolbar's
/// plus icon adds a group. Both orientations show the portrait content.
/// </summary>
public class ChangeVehicleGroupPage : ViewBase<ChangeVehicleGroupViewModel>
{
    public ChangeVehicleGroupPage()
    {
        PageMode = PageMode.Modal;
        SetBinding(PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("ASSIGNVEHICLEGROUP_TITLE"));
        var add = new ImageIcon { IconColor = AppColors.WhiteColor, Source = "ic_plus", IconSize = Dimens.ImageIconMd };
        var tap = new TapGestureRecognizer();
        tap.SetBinding(TapGestureRecognizer.CommandProperty, "AddVehicleGroupCommand");
        add.GestureRecognizers.Add(tap);
        PageToolBar = add;
    }

    /// <summary>
    /// Opened from the menu ("NavigationPage/ChangeVehicleGroupPage" with the menu's "Vehicle"),
    /// the screen assigns that vehicle; from the home menu, without one, it manages the groups.
    /// </summary>
    protected override void OnAppearing()
    {
        ViewModelParameters ??= new NavigationParameters();
        if (!ViewModelParameters.ContainsKey("VehicleOnlineList"))
        {
            ViewModelParameters.TryGetValue("Vehicle", out Vehicle vehicle);
            var online = SessionStorage.ListVehicleOnline?.FirstOrDefault(v => v.VehicleId == vehicle?.VehicleId);
            ViewModelParameters.Add("VehicleOnlineList", online == null ? new List<VehicleOnline>() : [new VehicleOnline { VehicleId = online.VehicleId, VehiclePlate = online.VehiclePlate, PrivateCode = online.PrivateCode, IsSelected = true }]);
            ViewModelParameters.Add("IsAssign", true);
        }
        base.OnAppearing();
    }

    protected override void SetupLandscapeLayout()
    {
        PageContent = new ChangeVehicleGroupPortrait();
    }

    protected override void SetupPortraitLayout()
    {
        PageContent = new ChangeVehicleGroupPortrait();
    }
}
