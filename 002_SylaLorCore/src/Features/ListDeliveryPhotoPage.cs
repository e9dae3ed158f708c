/*
 * Sets up a modal delivery-photo list page with a navigation bar and a localized title, and shows
 * the portrait list view as its content.
 */
using PelleNix.Localization;
using SylaLor.Core.Helper;

namespace SylaLor.Core.Features;

public class ListDeliveryPhotoPage : ViewBase<ListDeliveryPhotoViewModel>
{
    public ListDeliveryPhotoPage() : base()
    {
        ContentDisplayMode = ContentDisplayMode.NavigationBar;
        PageMode = PageMode.Modal;
        SetBinding(PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("DELIVERYPHOTO_LABEL_TITLE"));
    }

    protected override void SetupPortraitLayout()
    {
        PageContent = new ListDeliveryPhotoPortrait();
    }

}
