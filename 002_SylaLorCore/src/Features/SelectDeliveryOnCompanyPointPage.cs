using PelleNix.Localization;

namespace SylaLor.Core.Features;

/// <summary>
/// Picks the delivery point among the company's points; opened modally from the delivery form.
/// </summary>
public class SelectDeliveryOnCompanyPointPage : ViewBase<SelectDeliveryOnCompanyPointViewModel>
{
    public SelectDeliveryOnCompanyPointPage()
    {
        ContentDisplayMode = ContentDisplayMode.NavigationBar;
        PageMode = PageMode.Modal;
        SetBinding(PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("DIRECTION_LABEL_SELECTCOMPANY_TITLE"));
    }

    protected override void SetupPortraitLayout()
    {
        PageContent = new SelectDeliveryOnCompanyPointPortrait();
    }
}
