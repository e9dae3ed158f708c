/*
 * Pour-fuel report page built on the report view base: its constructor binds the localized title,
 * and the portrait layout hook supplies the pour-fuel content view.
 */
using PelleNix.Localization;
using SylaLor.Entities;
using SylaLor.Entities.TranslateKeys;

namespace SylaLor.Core.Features;

public class PourFuelReportPage : ViewBaseReport<PourFuelViewModel>
{
    public PourFuelReportPage()
    {
        SetBinding(PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("POURFUEL_TITLE"));
    }

    protected override void SetupPortraitLayout()
    {
        PageContent = new PourFuelPortrait();
    }
}
