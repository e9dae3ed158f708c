/*
 * Sets the chart defaults for the station details report: series are not stacked and the zoom
 * buttons are shown.
 */
using PelleNix.Core.Widgets;
using Syncfusion.Maui.Charts;

namespace SylaLor.Core.Features.StationDetails.Models
{
    public partial class StationDetailsReportViewModel
    {

        public StationDetailsReportViewModel()
        {
            // Both values are set in the constructor, so any later assignment to these properties
            // replaces them.
            ShowStack = Syncfusion.Maui.Charts.StackingMode.None;
            ZoomButtonsVisibility = Syncfusion.Maui.Charts.Visibility.Visible;
        }
    }

}
