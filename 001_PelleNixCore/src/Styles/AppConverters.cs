/*
 * Gives XAML one prebuilt instance of each converter through x:Static, so a binding can refer to a
 * field instead of declaring its own resource. Each field is a single instance shared by every
 * binding that uses it. Several fields are the same converter class built with a different
 * argument.
 */
using PelleNix.Core.Converters;

namespace PelleNix.Core.Styles;

/// <summary>
/// The framework's shared converter instances, read through x:Static.
/// </summary>
public static class AppConverters
{
    public static readonly IValueConverter HasDataConverter = new HasDataConverter();
    public static readonly IValueConverter IsEmptyDataConverter = new IsEmptyDataConverter();
    public static readonly IValueConverter InverterBooleanConverter = new InverterBooleanConverter();
    public static readonly IValueConverter StringToBoolConverter = new StringToBoolConverter();
    public static readonly IValueConverter ZeroBooleanConverter = new ZeroBooleanConverter();
    /// <summary>
    /// Each DateTimeFormatConverter is built with a .NET custom format string; dd/MM/yyyy HH:mm
    /// puts the day before the month and uses a 24-hour clock.
    /// </summary>
    public static readonly IValueConverter DateTimeConverter = new DateTimeFormatConverter("dd/MM/yyyy HH:mm");
    public static readonly IValueConverter DateTimeSecondConverter = new DateTimeFormatConverter("dd/MM/yyyy HH:mm:ss");
    public static readonly IValueConverter DateConverter = new DateTimeFormatConverter("dd/MM/yyyy");
    public static readonly IValueConverter TimeConverter = new DateTimeFormatConverter("HH:mm");
    public static readonly IValueConverter TimeSecondConverter = new DateTimeFormatConverter("HH:mm:ss");
    public static readonly IValueConverter MonthConverter = new DateTimeFormatConverter("MM/yyyy");
    public static readonly IValueConverter TodayConverter = new TodayConverter();
    public static readonly IValueConverter AddRootImageConverter = new AddRootImageConverter();
    public static readonly IValueConverter LocalizationStringConverter = new LocalizationStringConverter();
    /// <summary>
    /// The two UnitConverter fields differ only in the unit text passed in.
    /// </summary>
    public static readonly IValueConverter SpeedConverter = new UnitConverter("km/h");
    public static readonly IValueConverter KmConverter = new UnitConverter("km");
    public static readonly IValueConverter SecondsToStringConverter = new SecondsToStringConverter();
    public static readonly IValueConverter FormatTimeSpan24hConverter = new FormatTimeSpan24hConverter();
    public static readonly IValueConverter MinutesToStringShortConverter = new MinutesToStringShortConverter();
    public static readonly IValueConverter TimeDisplayStringConverter = new TimeDisplayStringConverter();
    /// <summary>
    /// The video and image fields are two separate ChannelConverter instances built the same way.
    /// </summary>
    public static readonly IValueConverter VideoChannelConverter = new ChannelConverter();
    public static readonly IValueConverter ImageChannelConverter = new ChannelConverter();
    public static readonly IValueConverter RetrunArrayListConverter = new RetrunArrayListConverter();
    public static readonly IValueConverter ValidationErrorConverter = new ValidationErrorConverter();
    public static readonly IValueConverter HasValidationErrorConverter = new HasValidationErrorConverter();
}
