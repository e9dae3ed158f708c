using SylaLor.Entities.RequestEntity;

namespace SylaLor.Server.Routes;

/// <summary>
/// IStationLocationService (and IDirectionService.GetListLandmarkByCompany, which calls the same
/// route): the company's point landmarks. The answer carries the members of both callers'
/// types (LocationStationResponse's are a subset of LandmarkLocationResponse's).
/// </summary>
public static class StationLocationRoutes
{
    public static void Map(WebApplication app, Store store)
    {
        app.MapGet("/api/v1/landmark/getlandmarkbycompanyid", (int companyID, HttpContext context) =>
        {
            if (!store.CompanyOpenTo(Api.User(context, store), companyID)) return Api.Fail<List<LandmarkLocationResponse>>(403);
            return Api.Ok(store.Landmarks.Where(l => l.CompanyId == companyID && l.Polygon.Count == 0)
                .OrderBy(l => l.Name)
                .Select(l => new LandmarkLocationResponse { PK_LandmarkID = l.Id, Name = l.Name, Latitude = l.Lat, Longitude = l.Lng, Radius = l.Radius, IsLandmarkManagement = l.IsStation })
                .ToList());
        });
    }
}
