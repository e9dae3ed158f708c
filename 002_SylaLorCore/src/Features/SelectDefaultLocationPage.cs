/*
 * Modal page for choosing a default location, shown with a navigation bar and a localized title
 * bound to DEFAULTLOCATION_LABEL_TITLE. In portrait it uses SelectDefaultLocationPortrait as its
 * content, backed by SelectDefaultLocationViewModel.
 */
using PelleNix.Localization;
using CommunityToolkit.Maui.Behaviors;
using SylaLor.Core.Features;
namespace SylaLor.Core.Features;

public class SelectDefaultLocationPage : ViewBase<SelectDefaultLocationViewModel>
{
    public SelectDefaultLocationPage()
    {
        ContentDisplayMode = ContentDisplayMode.NavigationBar;
        PageMode = PageMode.Modal;
        SetBinding(
            PageTitleProperty,
            LocalizationResourceManager.Current.GetBindingValue("DEFAULTLOCATION_LABEL_TITLE"));
    }

    protected override void SetupPortraitLayout()
    {
        PageContent = new SelectDefaultLocationPortrait();
    }
}
