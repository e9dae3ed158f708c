using Microsoft.AspNetCore.Mvc;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;

namespace SylaLor.Server.Routes;

/// <summary>
/// ICategoryService: named categories, the partner agencies of an app and the BGT code lists.
/// </summary>
public static class CategoryRoutes
{
    public static void Map(WebApplication app, Store store)
    {
        // The items of the named group, in English for an "en" culture and in Vietnamese otherwise.
        app.MapGet("/api/v1/category/getcategorybyname", ([FromQuery] string name, [FromQuery] string culture) =>
        {
            var english = culture?.StartsWith("en", StringComparison.OrdinalIgnoreCase) == true;
            return Api.Ok(store.CategoryItems.Where(c => string.Equals(c.Group, name, StringComparison.OrdinalIgnoreCase))
                .Select(c => new CategoryResponse { ID = c.Id, Code = c.Code, Name = english ? c.NameEn : c.NameVi }).ToList());
        });

        app.MapGet("/api/v1/partnerinfos/getlistpartnerinfos", ([FromQuery] int appID) =>
            Api.Ok(store.Agencies.Where(a => a.AppIds.Contains(appID)).Select(a => new BrandCompanyResponse
            {
                PK_AgencyID = a.Id, AgencyName = a.Name, Address = a.Address, Latitude = a.Lat, Longitude = a.Lng, AgencyType = a.Type, AgencyTypeName = a.TypeName,
            }).ToList()));

        app.MapGet("/api/v1/category/getlistbgtprovince", () =>
            Api.Ok(store.BgtProvinces.Select(p => new BgtCategoryResponse { ID = p.Id, Name = p.Name }).ToList()));

        app.MapGet("/api/v1/category/getlistbgttransporttype", () =>
            Api.Ok(store.BgtTransportTypes.Select(t => new BgtCategoryResponse { ID = t.Id, Name = t.Name }).ToList()));
    }
}
