using System.Globalization;
using PelleNix.Core.Converters;
using PelleNix.Localization;
using SylaLor.Core.Helper;
using SylaLor.Entities.ResponseEntity;

namespace SylaLor.Core.Converters;

/// <summary>
/// Bits of VehicleOnline.State: 1 engine on, 2 door open, 4 air conditioner on.
/// </summary>
internal static class VehicleStateBits
{
    public const int EngineOn = 1;
    public const int DoorOpen = 2;
    public const int AirConditionerOn = 4;

    public static string OnOff(bool on) => LocalizationResourceManager.Current[on ? "ONLINE_LABEL_ON" : "ONLINE_LABEL_OFF"];
}

/// <summary>
/// State bits to "On"/"Off" for the engine.
/// </summary>
public class EngineConverter : OneWayConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
        VehicleStateBits.OnOff((ConverterValue.ToInt(value) & VehicleStateBits.EngineOn) != 0);
}

/// <summary>
/// State bits to "Open"/"Closed" for the door.
/// </summary>
public class DoorOpenConverter : OneWayConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
        LocalizationResourceManager.Current[(ConverterValue.ToInt(value) & VehicleStateBits.DoorOpen) != 0 ? "ONLINE_LABEL_DOOROPEN" : "ONLINE_LABEL_DOORCLOSED"];
}

/// <summary>
/// State bits to "On"/"Off" for the air conditioner.
/// </summary>
public class AirConditionerConverter : OneWayConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
        VehicleStateBits.OnOff((ConverterValue.ToInt(value) & VehicleStateBits.AirConditionerOn) != 0);
}

/// <summary>
/// A tipper body sensor (true or a non-zero number when raised) to "On"/"Off".
/// </summary>
public class BenConverter : OneWayConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) => VehicleStateBits.OnOff(ConverterValue.IsSet(value));
}

/// <summary>
/// A crane sensor (true or a non-zero number when working) to "On"/"Off".
/// </summary>
public class CraneConverter : OneWayConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) => VehicleStateBits.OnOff(ConverterValue.IsSet(value));
}

/// <summary>
/// A concrete mixer drum sensor (true or a non-zero number when turning) to "On"/"Off".
/// </summary>
public class ConcreteConverter : OneWayConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) => VehicleStateBits.OnOff(ConverterValue.IsSet(value));
}

/// <summary>
/// A memory card size in megabytes as gigabytes, e.g. 32000 gives "32 GB".
/// </summary>
public class MemoryStickConverter : OneWayConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
        ToNumber(value) is double megabytes ? $"{StorageConverter.Convert(Differential.MegaToGiga, megabytes):0.##} GB" : string.Empty;
}

/// <summary>
/// Engine speed, e.g. 1500 gives "1500 rpm".
/// </summary>
public class RpmConverter : OneWayConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
        ToNumber(value) is double rpm ? $"{rpm:0} rpm" : string.Empty;
}

/// <summary>
/// True when the bound item (a vehicle or route row, or a view model's CarActive) carries an Rpm
/// value, so the RPM cell shows. The parameter "true" inverts it, for the air-conditioner cell
/// that takes the RPM cell's place.
/// </summary>
public class IsUseRpmConverter : OneWayConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        var useRpm = (ConverterValue.Property(value, "Rpm") ?? ConverterValue.Property(ConverterValue.Property(value, "CarActive"), "Rpm")) != null;
        return string.Equals(parameter as string, "true", StringComparison.OrdinalIgnoreCase) ? !useRpm : useRpm;
    }
}

/// <summary>
/// True when a VehicleOnline (or its VehicleConfig) is set to show its temperature.
/// </summary>
public class IsShowTemperatureOnline : OneWayConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) => value switch
    {
        VehicleOnline vehicle => vehicle.VehicleConfig?.IsShowTemperature == true,
        VehicleConfig config => config.IsShowTemperature,
        _ => false
    };
}

/// <summary>
/// A temperature number in degrees Celsius, e.g. 4.5 gives "4.5 °C".
/// </summary>
public class TemperatureConverter : OneWayConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
        ToNumber(value) is double degrees ? $"{degrees:0.#} °C" : string.Empty;
}

/// <summary>
/// A temperature as the device sends it (text, possibly several sensors) with its unit; blank
/// stays blank.
/// </summary>
public class TempratureConverter : OneWayConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is not string text) return new TemperatureConverter().Convert(value, targetType, parameter, culture);
        return string.IsNullOrWhiteSpace(text) ? string.Empty : $"{text} °C";
    }
}

/// <summary>
/// Litres of fuel, e.g. 12.345 gives "12.35 L".
/// </summary>
public class FuelConverter : OneWayConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
        ToNumber(value) is double litres ? $"{litres:0.##} {LocalizationResourceManager.Current["COMMON_LABEL_LITER"]}" : string.Empty;
}

/// <summary>
/// A vehicle count with its unit, e.g. 5 gives "5 vehicles".
/// </summary>
public class UnitConverter : OneWayConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
        LocalizationResourceManager.Current["COMMON_LABEL_VEHICLECOUNT", ConverterValue.ToInt(value)];
}

/// <summary>
/// The value followed by the translation of the unit key given as parameter, e.g. 30 with
/// "COMMON_LABEL_LITER" gives "30 L".
/// </summary>
public class UnitTranslateConverter : OneWayConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
        value is null ? string.Empty : $"{value} {LocalizationResourceManager.Current[parameter as string]}";
}
