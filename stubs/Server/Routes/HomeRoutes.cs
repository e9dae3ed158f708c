using SylaLor.Entities.Enums;
using SylaLor.Entities.ResponseEntity;

namespace SylaLor.Server.Routes;

/// <summary>
/// IHomeService: the app menu in the asked culture, limited to what the user may open.
/// </summary>
public static class HomeRoutes
{
    public static void Map(WebApplication app, Store store)
    {
        // Groups always come; an entry comes when the user holds its permission (support-only
        // entries also need a support user). A culture starting with "en" gives English names.
        app.MapGet("/api/v1/menu/getmenubyculture", (int appID, string culture, HttpContext context) =>
        {
            var user = Api.User(context, store);
            if (!Enum.IsDefined(typeof(MobileAppType), appID)) return Api.Ok(new List<MenuItemRespone>());
            var english = culture?.StartsWith("en", StringComparison.OrdinalIgnoreCase) == true;
            var favourites = user.Settings.GetValueOrDefault("MenuFavorite", "").Split(',');
            return Api.Ok(store.Menu
                .Where(m => m.ParentId == 0 || user.Permissions.Contains(m.Permission) && (!m.SupportOnly || user.IsSupport))
                .Select(m => new MenuItemRespone
                {
                    PK_MenuItemID = m.Id, MenuItemParentID = m.ParentId, MenuKey = m.Key, IconMobile = m.Icon,
                    NameByCulture = english ? m.NameEn : m.NameVi, PermissionViewID = m.Permission,
                    IsFavorited = m.Id is 1 or 2 || favourites.Contains(m.Id.ToString()),
                })
                .ToList());
        });
    }
}
