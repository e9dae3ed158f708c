using System.Globalization;
using PelleNix.Core.Converters;
using PelleNix.Core.Styles;
using PelleNix.Localization;
using SylaLor.Core.Helper;

namespace SylaLor.Core.Converters;

/// <summary>
/// Colour of one bar of the strength meter; the parameter is the bar's number (1-3). The bars up
/// to the PasswordScore light in the score's colour (red weak, orange medium, green strong), the
/// rest stay grey.
/// </summary>
public class PasswordStrengthToColorConverter : OneWayConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        var score = value is PasswordScore passwordScore ? passwordScore : PasswordScore.CannotUse;
        if ((int)score < ConverterValue.ToInt(parameter)) return AppColors.ProgressDisabledColor;
        return score switch
        {
            PasswordScore.Weak => AppColors.RedColor,
            PasswordScore.Medium => AppColors.OrangeColor,
            _ => AppColors.GreenColor
        };
    }
}

/// <summary>
/// The PasswordScore's name after the meter's caption, e.g. ": Weak"; blank before a password is
/// typed.
/// </summary>
public class PasswordStrengthToTextConverter : OneWayConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) => value switch
    {
        PasswordScore.Weak => $": {LocalizationResourceManager.Current["WIDGETS_LABEL_PASSWORD_WEAK"]}",
        PasswordScore.Medium => $": {LocalizationResourceManager.Current["WIDGETS_LABEL_PASSWORD_MEDIUM"]}",
        PasswordScore.Strong => $": {LocalizationResourceManager.Current["WIDGETS_LABEL_PASSWORD_STRONG"]}",
        _ => string.Empty
    };
}
