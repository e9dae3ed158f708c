/*
 * Fuel chart report page with a localized title binding, which shows FuelChartPortrait as its
 * portrait layout.
 */
using PelleNix.Localization;
using SylaLor.Core.Styles;

namespace SylaLor.Core.Features
{
    public class FuelChartReportPage : ViewBase<FuelChartReportViewModel>
    {
        public FuelChartReportPage()
        {
            this.SetBinding(GpsBaseContentPage.PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("FUELCHARTREPORT_TITLE"));
        }

        protected override void SetupPortraitLayout()
        {
            this.PageContent = new FuelChartPortrait();
        }
    }
}
