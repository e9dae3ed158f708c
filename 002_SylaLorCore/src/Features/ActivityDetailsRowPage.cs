/*
 * Shows a single activity details row as a navigation page with a localized title.
 */
using PelleNix.Localization;

namespace SylaLor.Core.Features
{
    public class ActivityDetailsRowPage : ViewBase<ActivityDetailsRowViewModel>
    {
        public ActivityDetailsRowPage()
        {
            SetBinding(PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("STOPPARKING_DETAIL_TITLE"));
            PageMode = PageMode.Navigate;
            ContentDisplayMode = ContentDisplayMode.NavigationBar;
        }

        protected override void SetupPortraitLayout()
        {
            // The portrait view gets no view model here, unlike the activity details page.
            PageContent = new ActivityDetailsRowPortrait();
        }
    }
}
