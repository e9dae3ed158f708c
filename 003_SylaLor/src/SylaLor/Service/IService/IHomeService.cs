/*
 * Refit client that fetches the app's menu items for an app ID and culture.
 */
using SylaLor.Entities.ResponseEntity;
using Refit;

namespace SylaLor.Service.IService;

public interface IHomeService
{
    [Get("/api/v1/menu/getmenubyculture")]
    Task<ResponseBase<List<MenuItemRespone>>> GetListAppMenu(int appID, string culture);
}
