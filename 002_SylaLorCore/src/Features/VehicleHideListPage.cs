/*
 * Builds the modal vehicle-hide list page on VehicleHideViewModel, with a localized title, a plus
 * icon in the toolbar and the same portrait content in both orientations.
 */
namespace SylaLor.Core.Features;
using PelleNix.Localization;
using SylaLor.Core.Features;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Layouts;
using PelleNix.Core.Widgets;
using PelleNix.Core.Styles;
using SylaLor.Core;

public class VehicleHideListPage : ViewBase<VehicleHideViewModel>
{
    public VehicleHideListPage()
    {
        PageMode = PageMode.Modal;
        SetBinding(PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("HIDEVEHICLE_TITLE_LIST"));

        TapGestureRecognizer _tapGestureAdd = new();
        // The tap is bound by name to AddVehicleHideCommand on the page's binding context, so if
        // that command is renamed the icon does nothing.
        _tapGestureAdd.SetBinding(TapGestureRecognizer.CommandProperty, "AddVehicleHideCommand");
        ImageIcon AddIcon = new()
        {
            IconColor = AppColors.WhiteColor,
            Source = "ic_plus",
            IconSize = Dimens.ImageIconMd,
        };
        AddIcon.GestureRecognizers.Add(_tapGestureAdd);
        PageToolBar = new HorizontalStackLayout
        {
            Spacing = Dimens.SpacingSm,
            Children = {
                    AddIcon,
                },
        };
    }

    /// <summary>
    /// Landscape reuses the portrait view, so both orientations show the same layout.
    /// </summary>
    protected override void SetupLandscapeLayout()
    {
        PageContent = new VehicleHideListPortrait();
    }

    protected override void SetupPortraitLayout()
    {
        PageContent = new VehicleHideListPortrait();
    }
}
