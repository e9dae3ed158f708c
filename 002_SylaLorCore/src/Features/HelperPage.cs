/*
 * Shows the help screen as a modal page with a navigation bar and a localized HELPER_TITLE title.
 * Its content is a HelperPortrait view backed by HelperViewModel.
 */
using PelleNix.Localization;
using SylaLor.Entities.TranslateKeys;
using Microsoft.Maui;
using Microsoft.Maui.Graphics;

namespace SylaLor.Core.Features;

public class HelperPage : ViewBase<HelperViewModel>
{
    public HelperPage()
    {
        PageMode = PageMode.Modal;
        ContentDisplayMode = ContentDisplayMode.NavigationBar;
        this.SetBinding(GpsBaseContentPage.PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("HELPER_TITLE"));
    }

    /// <summary>
    /// Landscape reuses the portrait view, so both orientations render the same layout.
    /// </summary>
    protected override void SetupLandscapeLayout()
    {
        this.PageContent = new HelperPortrait();
    }

    protected override void SetupPortraitLayout()
    {
        this.PageContent = new HelperPortrait();
    }
}
