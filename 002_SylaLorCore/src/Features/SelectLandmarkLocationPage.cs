/*
 * Sets up a navigation-bar page for the landmark location view model, with a localized title and
 * the landmark portrait view as its portrait content.
 */
using PelleNix.Localization;

namespace SylaLor.Core.Features
{
    public class SelectLandmarkLocationPage : ViewBase<SelectLandmarkLocationViewModel>
    {
        public SelectLandmarkLocationPage()
        {
            ContentDisplayMode = ContentDisplayMode.NavigationBar;
            PageMode = PageMode.Navigate;

            // The title is bound through the current localization manager instead of being
            // assigned as a fixed string.
            SetBinding(PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("DIRECTION_LABEL_SELECTCOMPANY_TITLE"));
        }

        protected override void SetupPortraitLayout()
        {
            PageContent = new SelectLandmarkLocationPortrait();
        }
    }
}
