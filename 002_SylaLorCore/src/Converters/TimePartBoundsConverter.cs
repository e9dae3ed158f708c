using System.Globalization;
using PelleNix.Core.Converters;
using PelleNix.Core.Widgets.TimeLineSliderView;

namespace SylaLor.Core.Converters;

/// <summary>
/// Where a recorded period (TimePart) lies on its day, as proportional AbsoluteLayout bounds:
/// 06:00-12:00 gives x 0.25 and width 0.25.
/// </summary>
public class TimePartBoundsConverter : OneWayConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is not TimePart part || part.EndTime <= part.StartTime) return new Rect(0, 0, 0, 1);
        var day = part.StartTime.Date;
        var end = part.EndTime < day.AddDays(1) ? part.EndTime : day.AddDays(1);
        return new Rect(part.StartTime.TimeOfDay.TotalDays, 0, (end - part.StartTime).TotalDays, 1);
    }
}
