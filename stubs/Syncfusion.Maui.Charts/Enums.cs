// Stand-in for Syncfusion.Maui.Charts (the real library is not available here): the chart enums the app names.
namespace Syncfusion.Maui.Charts;

public enum ChartAxisPosition
{
    Start,
    End
}

public enum ChartAxisType
{
    Category,
    Numeric
}

public enum ChartRangePaddingType
{
    None
}

public enum LabelAlignment
{
    End
}

public enum TrackballSelectionMode
{
    FindNearestPoint
}

public enum LabelDisplayMode
{
    NearestPoint
}

public enum ChartTrackballActivationMode
{
    TouchMove
}

public enum DateTimeIntervalType
{
    Hours
}

public enum StackingMode
{
    None
}

public enum Visibility
{
    Visible
}
