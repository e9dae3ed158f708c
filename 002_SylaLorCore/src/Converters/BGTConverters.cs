using System.Globalization;
using PelleNix.Core.Converters;
using PelleNix.Core.Styles;
using PelleNix.Localization;
using SylaLor.Core.Features;

namespace SylaLor.Core.Converters;

/// <summary>
/// Colour of a vehicle's forwarding state (IsBGTForward): green while forwarded, red when stopped.
/// </summary>
public class BGTIsForwardConverter : OneWayConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
        value is true ? AppColors.GreenColor : AppColors.RedColor;
}

/// <summary>
/// Icon of a vehicle's forwarding state: a ticked circle while forwarded, an empty one when stopped.
/// </summary>
public class BGTIsForwardIconConverter : OneWayConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
        value is true ? "ic_checkcircle" : "ic_untick";
}

/// <summary>
/// Colour of a vehicle's forwarding prompt (VehicleTransportTypeModel.BGTForward): red while it
/// names something still to select, grey once it is empty.
/// </summary>
public class BGTHasDataColorConverter : OneWayConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
        ConverterValue.IsSet(value) ? AppColors.RedColor : AppColors.TextSecondaryColor;
}

/// <summary>
/// A VehicleTransportTypeModel's capacity: its seats when it has any (passenger transport),
/// else its payload.
/// </summary>
public class BGTPayloadOrSeatConverter : OneWayConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is not VehicleTransportTypeModel vehicle) return string.Empty;
        return vehicle.Seat > 0
            ? LocalizationResourceManager.Current["BGTFORWARD_LABEL_SEAT", vehicle.Seat]
            : LocalizationResourceManager.Current["BGTFORWARD_LABEL_PAYLOAD", vehicle.Payload];
    }
}

/// <summary>
/// A VehicleTransportTypeModel's transport type and province, e.g. "Bus - Hà Nội"; while either
/// is missing, the prompt naming what to select.
/// </summary>
public class BGTTransportTypeOrProvinceConverter : OneWayConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is not VehicleTransportTypeModel vehicle) return string.Empty;
        var prompt = vehicle.BGTForward;
        return string.IsNullOrEmpty(prompt) ? $"{vehicle.TranportTypeName} - {vehicle.ProvinceName}" : prompt;
    }
}
