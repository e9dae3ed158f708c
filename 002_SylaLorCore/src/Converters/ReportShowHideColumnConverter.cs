using System.Globalization;
using PelleNix.Core.Converters;
using SylaLor.Entities.ResponseEntity.Report.Base;

namespace SylaLor.Core.Converters;

/// <summary>
/// Whether a report column shows: the parameter is the column's header key, looked up (ignoring
/// case) in the report's SettingColumns. A column without a setting shows.
/// </summary>
public class ReportShowHideColumnConverter : OneWayConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        var key = parameter as string;
        var setting = (value as IEnumerable<ShowHideColumnResponse>)?.FirstOrDefault(column => string.Equals(column.Key, key, StringComparison.OrdinalIgnoreCase));
        return setting?.Value ?? true;
    }
}
