using SylaLor.Entities.RequestEntity;

namespace SylaLor.Server.Routes;

/// <summary>
/// IGeocodeService: the address of a position, or of several (see Store.AddressOf).
/// </summary>
public static class GeocodeRoutes
{
    public static void Map(WebApplication app, Store store)
    {
        // The app writes the coordinates in its own culture, so "21,0285" is read like "21.0285".
        app.MapGet("/api/v1/geocode/getaddresslandmark", (int companyID, string lat, string lng, HttpContext context) =>
        {
            if (!Store.TryCoordinate(lat, out var latitude) || !Store.TryCoordinate(lng, out var longitude) || Math.Abs(latitude) > 90 || Math.Abs(longitude) > 180)
            {
                return Api.Fail<string>(400);
            }
            var user = Api.User(context, store);
            return Api.Ok(store.AddressOf(latitude, longitude, store.CompanyOpenTo(user, companyID) ? companyID : user.CompanyId));
        });

        // One address per position, in the order sent.
        app.MapPost("/api/v1/geocode/getlisstaddress", (List<GeocodeRequest> request, HttpContext context) =>
        {
            var user = Api.User(context, store);
            return Api.Ok((request ?? []).Select(p => store.AddressOf(p.Lat, p.Lng, store.CompanyOpenTo(user, p.CompanyID) ? p.CompanyID : user.CompanyId)).ToList());
        });
    }
}
