using System.Globalization;
using PelleNix.Core.Converters;
using PelleNix.Core.Styles;

namespace SylaLor.Core.Converters;

/// <summary>
/// Colour of a driver's rank: 1 red, 2 orange, 3 yellow, the rest grey.
/// </summary>
public class KpiDriverRankColorConverter : OneWayConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) => ConverterValue.ToInt(value) switch
    {
        1 => AppColors.RedColor,
        2 => AppColors.OrangeColor,
        3 => AppColors.YellowColor,
        _ => AppColors.TextSecondaryColor
    };
}

/// <summary>
/// The direction of a score change against the previous period (a percent): ▲ up, ▼ down,
/// blank when unchanged.
/// </summary>
public class KpiDriverScoreSymbolConverter : OneWayConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) => ToNumber(value) switch
    {
        > 0 => "▲",
        < 0 => "▼",
        _ => string.Empty
    };
}

/// <summary>
/// The size of a score change in percent, without its sign (the symbol shows it), e.g. -12.5
/// gives "12.5%".
/// </summary>
public class KpiDriverScoreConverter : OneWayConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
        ToNumber(value) is double percent ? $"{Math.Abs(percent):0.##}%" : string.Empty;
}

/// <summary>
/// The speaker icon of a tutorial: sound on while it plays (true), muted otherwise.
/// </summary>
public class KpiDriverSpeakerIconConverter : OneWayConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) => value is true ? "ic_volume" : "ic_mute";
}

/// <summary>
/// Colour of a tutorial step: primary while it is the current one (true), pale grey otherwise.
/// </summary>
public class KpiDriverTutorialColorConverter : OneWayConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
        value is true ? AppColors.PrimaryColor : AppColors.TextPlaceHolderColor;
}
