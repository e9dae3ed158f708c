/*
 * Modal driver-rank page that reuses the month view model, binds a localized title in its
 * constructor and shows the month rank tab view as its portrait content.
 */
using Syncfusion.Maui.ListView;
using Microsoft.Maui.Platform;
using PelleNix.Localization;

namespace SylaLor.Core.Features
{
	public class KpiDriverRankPage : ViewBase<KpiDriverMonthViewModel>
	{
        public KpiDriverRankPage() : base()
        {
            PageMode = PageMode.Modal;
            this.SetBinding(PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("KPI_REPORT_DRIVER_RANK_PAGE_TITLE"));
        }

        protected override void SetupPortraitLayout()
        {

            PageContent = new KpiDriverMonthRankTab();
        }
    }
}
