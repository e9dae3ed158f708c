using Microsoft.AspNetCore.Mvc;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;

namespace SylaLor.Server.Routes;

/// <summary>
/// IDirectionService: address search, directions between two points (straight legs through the
/// toll gates near the way) or along a vehicle's past route, bookmarks and vehicle types.
/// GetListLandmarkByCompany and GetListExpensesType share their routes with IStationLocationService
/// and IExpenseService, whose groups answer them in a shape that fits both callers.
/// </summary>
public static class DirectionRoutes
{
    public static void Map(WebApplication app, Store store)
    {
        app.MapPost("/api/v1/geocode/findaddress", (LocationSearchRequest request, HttpContext context) =>
            Api.Ok(store.SearchPlaces(request.Keyword, Api.User(context, store).CompanyId).Take(20)
                .Select(p => new LocationSearchResponse { Lat = p.Lat, Lng = p.Lng, RoadName = p.Street, Address = $"{p.Name}, {p.Address}" }).ToList()));

        // Start, the toll gates within 2 km of the straight line (in their order along it), end.
        // Fuel and its cost follow the request's norm (litres per km) and price, or the vehicle
        // type's norm and today's price; the time follows the type's usual speed.
        app.MapPost("/api/v1/findroute/getlistroute", (DirectionRouteByPointRequest request) =>
        {
            var type = store.VehicleTypes.FirstOrDefault(t => t.Id == request.VehicleTypeID) ?? store.VehicleTypes[0];
            var gates = store.TollGates.Select(g => (Gate: g, Along: Along(request.StartLat, request.StartLng, request.EndLat, request.EndLng, g.Lat, g.Lng)))
                .Where(x => x.Along.Off <= 2).OrderBy(x => x.Along.At).Select(x => x.Gate).ToList();
            var waypoints = new List<(string Name, double Lat, double Lng)> { (Road(store, request.StartLat, request.StartLng), request.StartLat, request.StartLng) };
            waypoints.AddRange(gates.Select(g => (g.Street, g.Lat, g.Lng)));
            waypoints.Add((Road(store, request.EndLat, request.EndLng), request.EndLat, request.EndLng));
            var norms = request.ConstantNorms > 0 ? request.ConstantNorms : type.FuelPerKm;
            var price = request.FuelPrice > 0 ? request.FuelPrice : Store.FuelPrice;
            return Api.Ok(Direction(waypoints, gates, type, norms, price, null));
        });

        // The vehicle's route in the range: a waypoint every 5 km of odometer (times the
        // granularity), the toll gates it passed, its real distance and driving time.
        app.MapPost("/api/v1/findroute/getlistroutebyvehicleroute", (DirectionRouteByRouteRequest request, HttpContext context) =>
        {
            var vehicle = store.AskedVehicle(Api.User(context, store), request.VehicleId, request.VehiclePlate);
            if (vehicle is null) return Api.Fail<DirectionRouteResponse>(403);
            var points = store.Route(vehicle.Id, request.StartDate, request.EndDate);
            var step = 5.0 * Math.Max(request.GranularityType, 1);
            var waypoints = new List<(string Name, double Lat, double Lng)>();
            foreach (var point in points)
            {
                if (point == points[0] || point == points[^1] || point.Km - points[0].Km >= step * waypoints.Count) waypoints.Add((Road(store, point.Lat, point.Lng), point.Lat, point.Lng));
            }
            var gates = store.TollGates.Where(g => points.Any(p => Store.DistanceKm(g.Lat, g.Lng, p.Lat, p.Lng) * 1000 <= g.Radius + 300)).ToList();
            var type = store.VehicleTypeOf(vehicle);
            var seconds = (int)RouteAnalysis.Duration(points, p => p.Speed > 0).TotalSeconds;
            return Api.Ok(Direction(waypoints, gates, type, Store.FuelNorm(vehicle) / 100, Store.FuelPrice, (RouteAnalysis.OdometerKm(points), seconds)));
        });

        app.MapGet("/api/v1/findroute/getuserbookmark", ([FromQuery] Guid userID, HttpContext context) =>
        {
            if (userID != Api.User(context, store).Id) return Api.Fail<List<BookmarkLocationResponse>>(403);
            return Api.Ok(store.Bookmarks.Where(b => b.UserId == userID).Select(b => new BookmarkLocationResponse { Latitude = b.Lat, Longtitude = b.Lng, AddressName = b.AddressName }).ToList());
        });

        // A location is bookmarked once per user; the answer says whether the list changed.
        app.MapPost("/api/v1/findroute/addbookmark", (BookmarkLocationRequest request, HttpContext context) =>
        {
            var user = Api.User(context, store);
            if (request.UserID != user.Id || store.Bookmarks.Any(b => b.UserId == user.Id && Same(b, request))) return Api.Ok(false);
            store.Bookmarks.Add(new BookmarkData { UserId = user.Id, Lat = request.Latitude, Lng = request.Longtitude, AddressName = request.AddressName });
            return Api.Ok(true);
        });

        app.MapPost("/api/v1/findroute/deletebookmark", (BookmarkLocationRequest request, HttpContext context) =>
        {
            var user = Api.User(context, store);
            return Api.Ok(request.UserID == user.Id && store.Bookmarks.RemoveAll(b => b.UserId == user.Id && Same(b, request)) > 0);
        });

        app.MapGet("/api/v1/vehicletype/getvehicletype", () =>
            Api.Ok(store.VehicleTypes.Select(t => new VehicleTypeResponse { Id = t.Id, Name = t.Name, IconType = t.IconType }).ToList()));
    }

    /// <summary>
    /// The answer for the legs between the waypoints (named by road): each leg's metres, and the
    /// total unless a vehicle's measured kilometres and seconds are given.
    /// </summary>
    private static DirectionRouteResponse Direction(List<(string Name, double Lat, double Lng)> waypoints, List<LandmarkData> gates, VehicleTypeData type, double norms, double price, (double Km, int Seconds)? measured)
    {
        var segments = waypoints.Select((w, i) => new DirectionRouteSegment
        {
            Name = w.Name, Lat = w.Lat, Lng = w.Lng,
            Distance = i + 1 < waypoints.Count ? (int)Math.Round(Store.DistanceKm(w.Lat, w.Lng, waypoints[i + 1].Lat, waypoints[i + 1].Lng) * 1000) : 0,
        }).ToList();
        var km = measured?.Km ?? segments.Sum(s => s.Distance) / 1000.0;
        var fuel = Math.Round(norms * km, 2);
        return new DirectionRouteResponse
        {
            Distance = (int)Math.Round(km * 1000), Duration = measured?.Seconds ?? (int)Math.Round(km / type.Speed * 3600), Segments = segments,
            TollList = gates.Select(g => new DirectionRouteToll { Name = g.Name, Tolls = type.Toll }).ToList(),
            DefaulConstantNorms = norms, DefaulFuelPrice = price, TotalFuel = fuel, TotalFuelFee = Math.Round(fuel * price),
        };
    }

    /// <summary>
    /// Where a point lies against the straight line from A to B: how far along it (0 to 1) and
    /// its distance off it in kilometres.
    /// </summary>
    private static (double At, double Off) Along(double latA, double lngA, double latB, double lngB, double lat, double lng)
    {
        var scale = Math.Cos(latA * Math.PI / 180) * 111.32;
        var (bx, by, px, py) = ((lngB - lngA) * scale, (latB - latA) * 110.57, (lng - lngA) * scale, (lat - latA) * 110.57);
        var length = bx * bx + by * by;
        var at = length == 0 ? 0 : Math.Clamp((px * bx + py * by) / length, 0, 1);
        return (at, Math.Sqrt(Math.Pow(px - at * bx, 2) + Math.Pow(py - at * by, 2)));
    }

    /// <summary>
    /// The road of the nearest named place.
    /// </summary>
    private static string Road(Store store, double lat, double lng) => store.Places.MinBy(p => Store.DistanceKm(lat, lng, p.Lat, p.Lng)).Street;

    private static bool Same(BookmarkData bookmark, BookmarkLocationRequest request) =>
        Math.Abs(bookmark.Lat - request.Latitude) < 1e-6 && Math.Abs(bookmark.Lng - request.Longtitude) < 1e-6;
}
