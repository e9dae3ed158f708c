/*
 * Report page on the report base class, sharing its view model with the portrait view: the
 * constructor binds the page title to a localized resource key, and the portrait hook installs
 * that view as content.
 */
using PelleNix.Localization;
using CommunityToolkit.Maui.Core.Extensions;
using SylaLor.Entities;
using SylaLor.Service;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Devices;

namespace SylaLor.Core.Features;

public class MachineVehicleReportPage : ViewBaseReport<MachineVehicleViewModel>
{
    public MachineVehicleReportPage()
    {
        this.SetBinding(PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("MACHINEVEHICLEREPORT_TITLE"));
    }

    protected override void SetupPortraitLayout()
    {
        this.PageContent = new MachineVehiclePortrait();
    }
}
