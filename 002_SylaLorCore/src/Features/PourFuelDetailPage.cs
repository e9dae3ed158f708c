/*
 * Pour-fuel detail page: it opens in navigate mode, binds its title to a localized resource value,
 * and uses a portrait content view as its page content.
 */
using PelleNix.Localization;
using SylaLor.Entities;
using SylaLor.Entities.TranslateKeys;

namespace SylaLor.Core.Features;

public class PourFuelDetailPage : ViewBase<PourFuelDetailViewModel>
{
    public PourFuelDetailPage()
    {
        PageMode = PageMode.Navigate;
        SetBinding(PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("STOPPARKING_DETAIL_TITLE"));
    }

    protected override void SetupPortraitLayout()
    {
        PageContent = new PourFuelDetailPortrait();
    }
}
