/*
 * Builds the speed-over report page, whose constructor binds a localized title and whose
 * portrait-layout override installs the portrait content view.
 */
using SylaLor.Core.Features;
using PelleNix.Localization;

namespace SylaLor.Core.Features
{
    public class SpeedOversReportPage : ViewBaseReport<SpeedOversReportViewModel>
    {
        public SpeedOversReportPage()
        {
			// Uses the report base page's title property, unlike the detail page.
			this.SetBinding(ReportBaseContentPage.PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("SPEEDOVERS_LABEL_TITLE"));
        }

        protected override void SetupPortraitLayout()
        {
            this.PageContent = new SpeedOversReportPortrait();
        }
    }
}
