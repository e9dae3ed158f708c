using System.Globalization;
using PelleNix.Core.Converters;
using PelleNix.Core.Styles;

namespace SylaLor.Core.Converters;

/// <summary>
/// Background of a map button: primary while its value is set (true, a non-zero enum such
/// as a satellite map type, a non-empty list), white otherwise.
/// </summary>
public class HasDataColorConverter : OneWayConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
        ConverterValue.IsSet(value) ? AppColors.PrimaryColor : AppColors.WhiteColor;
}

/// <summary>
/// Icon colour paired with HasDataColorConverter: white on the primary background while set,
/// primary otherwise.
/// </summary>
public class HasDataIconColorConverter : OneWayConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
        ConverterValue.IsSet(value) ? AppColors.WhiteColor : AppColors.PrimaryColor;
}

/// <summary>
/// Colour of a report's filter icon: primary while the filter holds a value, grey otherwise.
/// </summary>
public class ReportFilterConverter : OneWayConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
        ConverterValue.IsSet(value) ? AppColors.PrimaryColor : AppColors.TextSecondaryColor;
}

/// <summary>
/// Star of a bookmarked (true) location: yellow, else pale grey.
/// </summary>
public class BookmarkLocationConverter : OneWayConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
        value is true ? AppColors.YellowColor : AppColors.TextPlaceHolderColor;
}

/// <summary>
/// Heart of a favourite (true) menu item: red, else pale grey.
/// </summary>
public class FavoritesColorConverter : OneWayConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
        value is true ? AppColors.RedColor : AppColors.TextPlaceHolderColor;
}

/// <summary>
/// Star of a favourite (true) vehicle: yellow, else pale grey.
/// </summary>
public class FavoritesIssueColorConverter : OneWayConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
        value is true ? AppColors.YellowColor : AppColors.TextPlaceHolderColor;
}

/// <summary>
/// Star of a followed (true) support issue: orange, else grey.
/// </summary>
public class FavouriteIssueColorConverter : OneWayConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
        value is true ? AppColors.OrangeColor : AppColors.TextSecondaryColor;
}

/// <summary>
/// Title colour of a notification: grey once read (true), primary while unread.
/// </summary>
public class NoticeIsReadBackgroundConverter : OneWayConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
        value is true ? AppColors.TextSecondaryColor : AppColors.PrimaryColor;
}
