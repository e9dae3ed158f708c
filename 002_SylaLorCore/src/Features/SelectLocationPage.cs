/*
 * Sets up a navigation-bar page for the location view model, with a localized title and the
 * location portrait view as its portrait content.
 */
using PelleNix.Localization;

namespace SylaLor.Core.Features
{
    public class SelectLocationPage : ViewBase<SelectLocationViewModel>
    {
        public SelectLocationPage()
        {
            ContentDisplayMode = ContentDisplayMode.NavigationBar;
            PageMode = PageMode.Navigate;

            SetBinding(PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("DIRECTION_LABEL_SELECT_TITLE"));
        }

        protected override void SetupPortraitLayout()
        {
            PageContent = new SelectLocationPortrait();
        }
    }
}
