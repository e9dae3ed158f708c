using System.Globalization;
using PelleNix.Core.Converters;
using Syncfusion.Maui.Charts;

namespace SylaLor.Core.Converters;

/// <summary>
/// EventToCommandBehavior converter for TextChanged: hands the TextChangedEventArgs (old and new
/// text) to the command.
/// </summary>
public class TextChangedEventArgsConverter : OneWayConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) => value as TextChangedEventArgs;
}

/// <summary>
/// EventToCommandBehavior converter for a selection-changing event: hands its event args to the
/// command as they are.
/// </summary>
public class SelectionChangingEventArgsConverter : OneWayConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) => value;
}

/// <summary>
/// EventToCommandBehavior converter for a chart's TrackballCreated: hands the command the
/// touched points (List&lt;TrackballPointInfo&gt;, one per series, each with its DataItem).
/// </summary>
public class TrackballEventArgsConverter : OneWayConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) => (value as TrackballEventArgs)?.TrackballPointsInfo;
}
