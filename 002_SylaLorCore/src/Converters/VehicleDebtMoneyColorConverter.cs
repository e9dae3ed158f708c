/*
 * Chooses a color from an integer code: 128 gives BlueViolet, 3 or 127 give PaleVioletRed, 2 gives
 * CornflowerBlue, and any other value gives AppColors.WhiteColor. ConvertBack hands the value back
 * unchanged.
 */
using System.Globalization;
using PelleNix.Core.Styles;

namespace SylaLor.Core.Converters;

public class VehicleDebtMoneyColorConverter: IValueConverter
{
    public object Convert(object value, Type targetType, object? parameter, CultureInfo culture)
    {
        switch ((int)value)
        {
            case 128:
                return Colors.BlueViolet;
            case 3 or 127:
                return Colors.PaleVioletRed;
            case 2:
                return Colors.CornflowerBlue;
            default:
                return AppColors.WhiteColor;
        }
    }

    public object ConvertBack(object value, Type targetType, object? parameter, CultureInfo culture)
    {
        return value;
    }
}
