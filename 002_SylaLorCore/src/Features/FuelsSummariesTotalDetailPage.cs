/*
 * Detail page over FuelSummariesTotalDetailViewModel, whose portrait layout fills PageContent with
 * the matching portrait view.
 */
using PelleNix.Localization;
using Microsoft.Maui.Graphics;

namespace SylaLor.Core.Features;

public class FuelsSummariesTotalDetailPage : ViewBase<FuelSummariesTotalDetailViewModel>
{
    public FuelsSummariesTotalDetailPage()
    {
        // The title is set through a localization binding rather than a fixed string.
        SetBinding(PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("STOPPARKING_DETAIL_TITLE"));
        this.PageMode = PageMode.Navigate;
    }

    protected override void SetupPortraitLayout()
    {
        PageContent = new FuelsSummariesTotalDetailPortrait();
    }
}
