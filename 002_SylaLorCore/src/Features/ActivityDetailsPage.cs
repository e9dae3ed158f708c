/*
 * Builds the activity details page and binds its title to a localized resource key.
 */
using PelleNix.Localization;

namespace SylaLor.Core.Features
{
    public class ActivityDetailsPage : ViewBaseReport<ActivityDetailsViewModel>
    {
        public ActivityDetailsPage()
        {
            SetBinding(PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("ACTIVITYDETAILS_TITLE"));
        }

        protected override void SetupPortraitLayout()
        {
            // The portrait view receives this page's view model directly.
            PageContent = new ActivityDetailsPortrait(ViewModel);
        }
    }
}
