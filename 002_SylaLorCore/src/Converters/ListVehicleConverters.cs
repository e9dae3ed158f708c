using System.Globalization;
using PelleNix.Core.Converters;
using PelleNix.Core.Styles;
using PelleNix.Localization;

namespace SylaLor.Core.Converters;

/// <summary>
/// Colours of the vehicle statuses of the list's legend, by number: 1 moving blue, 2 stopped
/// grey, 3 speeding red, 4 lost GPS orange, 5 lost GSM amber; anything else the plain text colour.
/// </summary>
internal static class VehicleStatusColors
{
    public static Color Of(object value) => ConverterValue.ToInt(value) switch
    {
        1 => AppColors.BlueColor,
        2 => AppColors.Grey70,
        3 => AppColors.RedColor,
        4 => AppColors.OrangeColor,
        5 => AppColors.WarningColor,
        _ => AppColors.TextPrimaryColor
    };
}

/// <summary>
/// The ring colour of a device: a Color as it is or a colour text such as "#00A9A5"; primary
/// without one.
/// </summary>
public class DeviceStatusColorConverter : OneWayConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) => value switch
    {
        Color color => color,
        string text when Color.TryParse(text, out var color) => color,
        _ => AppColors.PrimaryColor
    };
}

/// <summary>
/// A device's service expiry date as "Expired" or "Expires dd/MM/yyyy"; blank without a date.
/// </summary>
public class DeviceStatusTextConverter : OneWayConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is not DateTime expiredDate) return string.Empty;
        return expiredDate.Date < DateTime.Today
            ? LocalizationResourceManager.Current["LISTVEHICLE_LABEL_EXPIRED"]
            : LocalizationResourceManager.Current["LISTVEHICLE_LABEL_EXPIREDATE", expiredDate.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture)];
    }
}

/// <summary>
/// Text colour of a device's status number (see VehicleStatusColors).
/// </summary>
public class DeviceTextColorConverter : OneWayConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) => VehicleStatusColors.Of(value);
}

/// <summary>
/// Colour of a status filter entry's Type (see VehicleStatusColors).
/// </summary>
public class VehicleStatusColorConverter : OneWayConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) => VehicleStatusColors.Of(value);
}

/// <summary>
/// The number of vehicles in a status filter entry, e.g. "(12)".
/// </summary>
public class VehicleCountConverter : OneWayConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) => $"({ConverterValue.ToInt(value)})";
}
