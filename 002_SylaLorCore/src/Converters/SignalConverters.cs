using System.Globalization;
using PelleNix.Core.Converters;
using PelleNix.Core.Styles;
using PelleNix.Localization;
using SylaLor.Core.Helper;

namespace SylaLor.Core.Converters;

/// <summary>
/// Signal bar icons by SignalHelper's bands.
/// </summary>
internal static class SignalBarIcons
{
    public static string For(int percent) => percent.GetSignalStrength() switch
    {
        SignalHelper.SignalStrength.OneSignal => "ic_ltesignal1",
        SignalHelper.SignalStrength.TwoSignal => "ic_ltesignal2",
        SignalHelper.SignalStrength.ThreeSignal => "ic_ltesignal3",
        SignalHelper.SignalStrength.FourSignal => "ic_ltesignal4",
        _ => "ic_ltesignal"
    };
}

/// <summary>
/// A signal strength in percent (0-100) to its bar icon.
/// </summary>
public class SignalStrengthIconConverter : OneWayConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) => SignalBarIcons.For(ConverterValue.ToInt(value));
}

/// <summary>
/// A modem's CSQ (0-31; 99 is unknown) to its bar icon.
/// </summary>
public class CSQIconConverter : OneWayConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        var csq = ConverterValue.ToInt(value);
        return SignalBarIcons.For(csq is > 0 and <= 31 ? csq * 100 / 31 : 0);
    }
}

/// <summary>
/// A device network type 2/3/4 as "2G"/"3G"/"4G"; anything else is blank.
/// </summary>
public class NetworkTypeConverter : OneWayConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
        ConverterValue.ToInt(value) is var type and >= 2 and <= 4 ? $"{type}G" : string.Empty;
}

/// <summary>
/// Colour of a GPS signal status (an enum, number or bool): green for 0 (normal) or true,
/// red for any fault.
/// </summary>
public class SignalStatusColorConverter : OneWayConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
        (value is bool ok ? ok : ConverterValue.ToInt(value) == 0) ? AppColors.GreenColor : AppColors.RedColor;
}

/// <summary>
/// An enum value's text: the key is the type name and the member name, upper case, joined by
/// "_" (SimType.SimGo reads SIMTYPE_SIMGO). Values no member names give a blank; a value that is
/// not an enum shows as it is.
/// </summary>
public class EnumConverter : OneWayConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is not Enum member) return value?.ToString() ?? string.Empty;
        if (!Enum.IsDefined(member.GetType(), member)) return string.Empty;
        return LocalizationResourceManager.Current[$"{member.GetType().Name}_{member}".ToUpperInvariant()];
    }
}

/// <summary>
/// Colour of a status value by its number (enum or int), as the battery status uses it:
/// 1 green (charging), 2 orange (on battery), 3 red (low); anything else the plain text colour.
/// </summary>
public class EnumColorConverter : OneWayConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) => ConverterValue.ToInt(value) switch
    {
        1 => AppColors.GreenColor,
        2 => AppColors.OrangeColor,
        3 => AppColors.RedColor,
        _ => AppColors.TextPrimaryColor
    };
}
