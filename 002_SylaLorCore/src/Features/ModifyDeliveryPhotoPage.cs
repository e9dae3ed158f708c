/*
 * Sets up the delivery-photo add/edit page with a navigation bar in navigate mode, choosing its
 * title from the passed-in photo record before showing the portrait editor.
 */
using PelleNix.Localization;
using SylaLor.Core.Helper;

namespace SylaLor.Core.Features;

public class ModifyDeliveryPhotoPage : ViewBase<ModifyDeliveryPhotoViewModel>
{
    public ModifyDeliveryPhotoPage() : base()
    {
        ContentDisplayMode = ContentDisplayMode.NavigationBar;
        PageMode = PageMode.Navigate;
    }

    protected override void SetupPortraitLayout()
    {
        // The title is only bound when a "DeliveryPhoto" parameter of type DeliveryHistoryModel is
        // present, and otherwise it is left unset. Content is assigned in every case.
        if (ViewModelParameters != null)
        {
            if (ViewModelParameters.ContainsKey("DeliveryPhoto"))
            {
                if (ViewModelParameters.TryGetValue<DeliveryHistoryModel>("DeliveryPhoto", out var deliveryHistory))
                {
                    // An empty Guid key marks a record that has not been saved yet, so it gets the
                    // add title, while any other key gets the edit title.
                    if (deliveryHistory.PK_DeliveryHistoryID == System.Guid.Empty)
                    {
                        SetBinding(PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("DELIVERYPHOTO_LABEL_ADD_TITLE"));
                    }
                    else
                    {
                        SetBinding(PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("DELIVERYPHOTO_LABEL_EDIT_TITLE"));
                    }
                }
            }
        }
        PageContent = new ModifyDeliveryPhotoPortrait();
    }

}
