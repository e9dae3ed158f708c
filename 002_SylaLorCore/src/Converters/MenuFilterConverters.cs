using System.Globalization;
using PelleNix.Core.Converters;
using SylaLor.Core.Widgets;
using SylaLor.Entities.ResponseEntity;

namespace SylaLor.Core.Converters;

/// <summary>
/// Splits menu items into the pages of a MenuItemCardView carousel.
/// </summary>
internal static class MenuCardPages
{
    /// <summary>
    /// Items on one carousel page (one row of menu buttons).
    /// </summary>
    public const int ItemsPerPage = 4;

    public static List<MenuItemCard> Split(IEnumerable<MenuItemRespone> items) =>
        items.Chunk(ItemsPerPage).Select(page => new MenuItemCard { MenuItems = page.ToList() }).ToList();
}

/// <summary>
/// The app menu (a list of MenuItemRespone) cut to the items of the group whose id is the
/// parameter (e.g. 2022 camera, 2023 reports, 1003 features), as carousel pages.
/// </summary>
public class MenuFilterConverter : OneWayConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        var groupId = ConverterValue.ToInt(parameter);
        return MenuCardPages.Split((value as IEnumerable<MenuItemRespone> ?? []).Where(item => item.MenuItemParentID == groupId));
    }
}

/// <summary>
/// The user's favourite menu items (IsFavorited) as carousel pages.
/// </summary>
public class FavMenuFilterConverter : OneWayConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
        MenuCardPages.Split((value as IEnumerable<MenuItemRespone> ?? []).Where(item => item.IsFavorited));
}

/// <summary>
/// Only the first page of the user's favourite menu items.
/// </summary>
public class FavMenuFilterTopConverter : OneWayConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
        MenuCardPages.Split((value as IEnumerable<MenuItemRespone> ?? []).Where(item => item.IsFavorited).Take(MenuCardPages.ItemsPerPage));
}
