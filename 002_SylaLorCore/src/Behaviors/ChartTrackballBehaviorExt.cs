/*
 * Shows the chart trackball at the point where a touch lifts.
 */
using Syncfusion.Maui.Charts;

namespace SylaLor.Core.Behaviors;

public class ChartTrackballBehaviorExt: ChartTrackballBehavior
{
    protected override void OnTouchUp(ChartBase chart, float pointX, float pointY)
    {
        Show(pointX, pointY);
    }
}
