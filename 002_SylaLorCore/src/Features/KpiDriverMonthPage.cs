/*
 * Month KPI tab page: the constructor sets tab mode and a toolbar, and the portrait layout
 * supplies the month content view.
 */
using Syncfusion.Maui.ListView;
using Microsoft.Maui.Platform;
using Microsoft.Maui.Layouts;


namespace SylaLor.Core.Features
{
	public class KpiDriverMonthPage : ViewBase<KpiDriverMonthViewModel>
	{
		public KpiDriverMonthPage() :base()
		{
            PageMode = PageMode.Tab;
            PageToolBar = new Widgets.ToolBarView();
        }

        protected override void SetupPortraitLayout()
        {
            
            PageContent = new KpiDriverMonthPortrait();
        }

    }
}
