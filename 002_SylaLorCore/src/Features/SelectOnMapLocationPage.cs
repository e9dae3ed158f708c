/*
 * Sets up a navigation-bar page for choosing a location on a map, binding its title to a localized
 * resource and using the map portrait view in portrait layout.
 */
using PelleNix.Localization;

namespace SylaLor.Core.Features
{
    public class SelectOnMapLocationPage : ViewBase<SelectOnMapLocationViewModel>
    {
        public SelectOnMapLocationPage()
        {
            ContentDisplayMode = ContentDisplayMode.NavigationBar;
            PageMode = PageMode.Navigate;

            SetBinding(PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("DIRECTION_LABEL_SELECTMAP_TITLE"));
        }

        protected override void SetupPortraitLayout()
        {
            PageContent = new SelectOnMapLocationPortrait();
        }
    }
}
