using System.Globalization;
using PelleNix.Core.Converters;
using PelleNix.Core.Styles;

namespace SylaLor.Core.Converters;

/// <summary>
/// Colour of an alert's Status: 0 new red, 1 read orange, 2 handled green.
/// </summary>
public class AlertStatusColorConverter : OneWayConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) => ConverterValue.ToInt(value) switch
    {
        0 => AppColors.RedColor,
        1 => AppColors.OrangeColor,
        _ => AppColors.GreenColor
    };
}

/// <summary>
/// Colour of an alert's time by its Status: red while new (0), grey once read or handled.
/// </summary>
public class AlertTimeColorConverter : OneWayConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
        ConverterValue.ToInt(value) == 0 ? AppColors.RedColor : AppColors.TextSecondaryColor;
}

/// <summary>
/// A passenger count to its icon: none, one, or several passengers.
/// </summary>
public class ConvertPersonCountToIconConverter : OneWayConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) => ConverterValue.ToInt(value) switch
    {
        <= 0 => "ic_nopassenger",
        1 => "ic_onepassenger",
        _ => "ic_multipassenger"
    };
}
