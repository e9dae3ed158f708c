/*
 * Shows the company view model as a modal page under a navigation bar, with a localized title
 * bound so that it follows language changes.
 */
using PelleNix.Localization;

namespace SylaLor.Core.Features;

public class CompanyPage : ViewBase<CompanyViewModel>
{
    public CompanyPage()
    {
        PageMode = PageMode.Modal;
        ContentDisplayMode = ContentDisplayMode.NavigationBar;
        this.SetBinding(GpsBaseContentPage.PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("COMPANY_LABEL_TITLE"));
    }

    /// <summary>
    /// The same CompanyPortrait content is used in both orientations.
    /// </summary>
    protected override void SetupLandscapeLayout()
    {
        PageContent = new CompanyPortrait();
    }

    protected override void SetupPortraitLayout()
    {
        PageContent = new CompanyPortrait();
    }
}
