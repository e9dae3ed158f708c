/*
 * Detail page whose constructor binds a localized title and switches to navigate mode, after which
 * the base class's portrait layout hook installs the detail view as page content.
 */
using PelleNix.Localization;
using CommunityToolkit.Maui.Core.Extensions;
using SylaLor.Entities;
using SylaLor.Service;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Devices;

namespace SylaLor.Core.Features;

public class MachineVehicleDetailPage : ViewBase<MachineVehicleDetailViewModel>
{
    public MachineVehicleDetailPage()
    {
        this.SetBinding(PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("STOPPARKING_DETAIL_TITLE"));

        PageMode = PageMode.Navigate;
    }

    protected override void SetupPortraitLayout()
    {
        // Each call builds a fresh portrait view instance.
        this.PageContent = new MachineVehicleDetailPortrait();
    }
}
