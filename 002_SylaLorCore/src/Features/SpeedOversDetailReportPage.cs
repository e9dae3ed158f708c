/*
 * Builds the speed-over detail report page: the constructor binds a localized title and selects
 * navigation-bar display and navigate mode, and the portrait-layout override supplies the content
 * view.
 */
using SylaLor.Core.Features;
using PelleNix.Localization;

namespace SylaLor.Core.Features
{
    public class SpeedOversDetailReportPage : ViewBase<SpeedOversDetailReportViewModel>
    {
        public SpeedOversDetailReportPage()
        {
            // The title is bound through the localization manager's binding value rather than set
            // as a fixed string.
            this.SetBinding(GpsBaseContentPage.PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("STOPPARKING_DETAIL_TITLE"));

            ContentDisplayMode = ContentDisplayMode.NavigationBar;

            PageMode = PageMode.Navigate;
        }

        protected override void SetupPortraitLayout()
        {
            this.PageContent = new SpeedOversDetailReportPortrait();
        }
    }
}
