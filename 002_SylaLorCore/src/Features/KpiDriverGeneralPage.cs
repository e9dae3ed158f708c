/*
 * Tab page for general KPI data: the constructor sets tab mode and a toolbar, and the portrait
 * layout supplies the content view.
 */
using Syncfusion.Maui.ListView;
using Microsoft.Maui.Platform;


namespace SylaLor.Core.Features
{
	public class KpiDriverGeneralPage : ViewBase<KpiDriverGeneralViewModel>
	{
		public KpiDriverGeneralPage() :base()
		{
            PageMode = PageMode.Tab;
            PageToolBar = new Widgets.ToolBarView();
        }

        protected override void SetupPortraitLayout()
        {
            
            PageContent = new KpiDriverGeneralPortrait();
        }
    }
}
