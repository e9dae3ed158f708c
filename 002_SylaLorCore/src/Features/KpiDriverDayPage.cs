/*
 * Sets up the day KPI page as either a navigated page or a tab, depending on whether view-model
 * parameters were supplied.
 */
using Syncfusion.Maui.ListView;
using Microsoft.Maui.Platform;
using PelleNix.Localization;


namespace SylaLor.Core.Features
{
	public class KpiDriverDayPage : ViewBase<KpiDriverDayViewModel>
	{
		public KpiDriverDayPage() :base()
		{
           
        }


        protected override void SetupPortraitLayout()
        {
            PageContent = new KpiDriverDayPortrait();

            // With parameters, the page gets a localized title and returns before the tab toolbar
            // is created.
            if(ViewModelParameters != null)
            {
                PageMode = PageMode.Navigate;
                this.SetBinding(PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("KPI_REPORT_DRIVER_DAY_PAGE_TITLE"));
                return;
            }
            PageMode = PageMode.Tab;
            PageToolBar = new Widgets.ToolBarView();
        }

    }
}
