using System.Collections;
using System.Globalization;
using PelleNix.Localization;
using PelleNix.Utilities.Constant;

namespace PelleNix.Core.Converters;

/// <summary>
/// Base of the one-way converters below.
/// </summary>
public abstract class OneWayConverter : IValueConverter
{
    public abstract object Convert(object value, Type targetType, object parameter, CultureInfo culture);

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();

    protected static double? ToNumber(object value) =>
        value is IConvertible convertible && value is not string && value is not DateTime ? System.Convert.ToDouble(convertible, CultureInfo.InvariantCulture) : null;
}

/// <summary>
/// True for a value that holds something: a non-blank text, a non-empty collection, any other
/// non-null value.
/// </summary>
public class HasDataConverter : OneWayConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) => HasData(value);

    public static bool HasData(object value) => value switch
    {
        null => false,
        string text => !string.IsNullOrWhiteSpace(text),
        ICollection collection => collection.Count > 0,
        IEnumerable enumerable => enumerable.GetEnumerator().MoveNext(),
        _ => true
    };
}

public class IsEmptyDataConverter : OneWayConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) => !HasDataConverter.HasData(value);
}

public class InverterBooleanConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => value is not true;

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => value is not true;
}

/// <summary>
/// Formats a date with the converter's format; a non-empty text parameter replaces the format.
/// </summary>
public class DateTimeFormatConverter(string format) : OneWayConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        var text = parameter as string;
        return value is DateTime date ? date.ToString(string.IsNullOrEmpty(text) ? format : text, CultureInfo.InvariantCulture) : value?.ToString() ?? string.Empty;
    }
}

/// <summary>
/// "Today" with the time for today's dates, the date and time otherwise.
/// </summary>
public class TodayConverter : OneWayConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) => value is DateTime date
        ? date.Date == DateTime.Today ? $"{LocalizationResourceManager.Current["COMMON_LABEL_TODAY"]} {date:HH:mm}" : date.ToString("dd/MM/yyyy HH:mm", CultureInfo.InvariantCulture)
        : string.Empty;
}

/// <summary>
/// A relative image path becomes an address on the app's server; full addresses stay.
/// </summary>
public class AddRootImageConverter : OneWayConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is not string path || string.IsNullOrWhiteSpace(path)) return null;
        if (Uri.TryCreate(path, UriKind.Absolute, out _)) return path;
        return $"{ServerConfig.ApiEndpoint?.TrimEnd('/')}/{path.TrimStart('/')}";
    }
}

public class StringToBoolConverter : OneWayConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) => !string.IsNullOrWhiteSpace(value as string);
}

/// <summary>
/// The parameter is a localization key of a format text, filled with the value.
/// </summary>
public class LocalizationStringConverter : OneWayConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
        string.Format(LocalizationResourceManager.Current[parameter as string ?? string.Empty], value);
}

/// <summary>
/// A number with its unit, e.g. "60 km/h".
/// </summary>
public class UnitConverter(string unit) : OneWayConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
        ToNumber(value) is double number ? $"{number:0.##} {unit}" : string.Empty;
}

/// <summary>
/// A number of seconds as hh:mm:ss, with the days in front when there are any.
/// </summary>
public class SecondsToStringConverter : OneWayConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
        ToNumber(value) is double seconds ? FormatTimeSpan24hConverter.Format(TimeSpan.FromSeconds(seconds)) : string.Empty;
}

/// <summary>
/// A duration as hh:mm:ss, hours past 24 counted on (e.g. 26:05:00). Takes a TimeSpan or seconds.
/// </summary>
public class FormatTimeSpan24hConverter : OneWayConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) => value switch
    {
        TimeSpan span => Format(span),
        _ when ToNumber(value) is double seconds => Format(TimeSpan.FromSeconds(seconds)),
        _ => value?.ToString() ?? string.Empty
    };

    public static string Format(TimeSpan span) => $"{(int)span.TotalHours:00}:{span.Minutes:00}:{span.Seconds:00}";
}

/// <summary>
/// A number of minutes in short form, e.g. "2h 5m".
/// </summary>
public class MinutesToStringShortConverter : OneWayConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (ToNumber(value) is not double minutes) return string.Empty;
        var span = TimeSpan.FromMinutes(minutes);
        return span.TotalHours >= 1 ? $"{(int)span.TotalHours}h {span.Minutes}m" : $"{span.Minutes}m";
    }
}

/// <summary>
/// A number followed by the localized unit named by the parameter, e.g. "30 days".
/// </summary>
public class TimeDisplayStringConverter : OneWayConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
        value is null ? string.Empty : $"{value} {LocalizationResourceManager.Current[parameter as string ?? string.Empty]}";
}

/// <summary>
/// True when the number is not zero.
/// </summary>
public class ZeroBooleanConverter : OneWayConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) => ToNumber(value) is double number && number != 0;
}

/// <summary>
/// A camera channel number as its caption, e.g. "CH 2".
/// </summary>
public class ChannelConverter : OneWayConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) => value is null ? string.Empty : $"CH {value}";
}

/// <summary>
/// The height of a list of the given number of rows.
/// </summary>
public class RetrunArrayListConverter : OneWayConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
        (ToNumber(value) ?? 0) * Styles.Dimens.RowXS;
}

/// <summary>
/// The first error key of a property's validation errors, or null.
/// </summary>
public class ValidationErrorConverter : OneWayConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) => (value as IEnumerable<string>)?.FirstOrDefault();
}

public class HasValidationErrorConverter : OneWayConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) => (value as IEnumerable<string>)?.Any() == true;
}
