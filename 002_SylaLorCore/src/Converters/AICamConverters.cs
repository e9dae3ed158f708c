using System.Globalization;
using PelleNix.Core.Converters;
using PelleNix.Core.Styles;
using PelleNix.Localization;
using SylaLor.Entities.Enums;

namespace SylaLor.Core.Converters;

/// <summary>
/// An AICAMEventType's behaviours as text, several joined by commas (AICAMEVENTTYPE_* keys);
/// None is blank.
/// </summary>
public class AICamBehaviorConverter : OneWayConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is not AICAMEventType behavior) return string.Empty;
        var names = Enum.GetValues<AICAMEventType>()
            .Where(type => type != AICAMEventType.None && behavior.HasFlag(type))
            .Select(type => LocalizationResourceManager.Current[$"AICAMEVENTTYPE_{type.ToString().ToUpperInvariant()}"]);
        return string.Join(", ", names);
    }
}

/// <summary>
/// Colour of an AICam event's verification (true or a non-zero number once verified):
/// green when verified, orange while not.
/// </summary>
public class AICamVerifyStatusConverter : OneWayConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
        ConverterValue.IsSet(value) ? AppColors.GreenColor : AppColors.OrangeColor;
}

/// <summary>
/// Text paired with AICamVerifyStatusConverter: "Verified" or "Not verified".
/// </summary>
public class AICamVerifyStatusNameConverter : OneWayConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
        LocalizationResourceManager.Current[ConverterValue.IsSet(value) ? "AICAM_LABEL_VERIFIED" : "AICAM_LABEL_NOTVERIFIED"];
}
