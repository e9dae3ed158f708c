using SylaLor.Entities.Enums;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;

namespace SylaLor.Server.Routes;

/// <summary>
/// ISwipeCardService: a driver card swiped remotely on a vehicle, and the swipes so far.
/// </summary>
public static class SwipeCardRoutes
{
    public static void Map(WebApplication app, Store store)
    {
        // The vehicle must be the company's and reachable. A chosen driver (DriverID) must hold
        // the licence given; without one, a licence of a company driver signs that driver in and
        // any other is recorded under the name given. A driver signed in becomes the vehicle's
        // driver. Every swipe is recorded, refused ones too.
        app.MapPost("/api/v1/drivercard/sendcardswipe", (SwipeCardRequest request, HttpContext context) =>
        {
            var user = Api.User(context, store);
            var vehicle = store.AskedVehicle(user, request.FK_VehicleID);
            if (vehicle is null || vehicle.CompanyId != request.FK_CompanyID) return Api.Fail(404, ReturnCodeDriverCard.Fail);
            var licence = Store.LicenceKey(request.DriverLicense);
            var drivers = store.Drivers.Where(d => d.CompanyId == vehicle.CompanyId).ToList();
            var driver = request.DriverID > 0 ? drivers.FirstOrDefault(d => d.Id == request.DriverID) : drivers.FirstOrDefault(d => Store.LicenceKey(d.License) == licence);
            var name = driver?.Name ?? request.DriverName?.Trim();
            var reachable = store.Last(vehicle.Id, DateTime.Now)?.Time >= DateTime.Now - Store.CommandReach;
            var result = reachable && licence.Length >= 6 && !string.IsNullOrEmpty(name) && (driver is null ? request.DriverID <= 0 : Store.LicenceKey(driver.License) == licence)
                ? ReturnCodeDriverCard.Success : ReturnCodeDriverCard.Fail;
            store.CardSwipes.Add(new CardSwipeData
            {
                Id = store.CardSwipes.Count + 1, CompanyId = vehicle.CompanyId, VehicleId = vehicle.Id, DriverId = driver?.Id ?? 0, DriverName = name,
                DriverLicense = request.DriverLicense?.Trim(), At = DateTime.Now, UserName = user.UserName, Result = result,
            });
            if (result == ReturnCodeDriverCard.Success && driver is not null) vehicle.DriverId = driver.Id;
            return Api.Ok(result);
        });

        // Vehicle 0 means every vehicle of the company; newest first.
        app.MapPost("/api/v1/drivercard/getcardswipehistory", (HistorySwipeCardRequest request, HttpContext context) =>
        {
            if (!AlertRoutes.Sees(Api.User(context, store), request.FK_CompanyID)) return Api.Fail(403, new List<HistorySwipeCardResponse>());
            var swipes = store.CardSwipes.Where(s => s.CompanyId == request.FK_CompanyID && (request.FK_VehicleID == 0 || s.VehicleId == request.FK_VehicleID)
                && s.At >= request.FromDate && s.At <= request.ToDate).OrderByDescending(s => s.At);
            return Api.Ok(Api.Page(swipes, request.PageIndex, request.PageSize).Select(s =>
            {
                var vehicle = store.Vehicles.First(v => v.Id == s.VehicleId);
                return new HistorySwipeCardResponse
                {
                    Id = s.Id, FK_VehicleID = s.VehicleId, VehiclePlate = vehicle.Plate, PrivateCode = vehicle.PrivateCode, DriverID = s.DriverId, DriverName = s.DriverName,
                    DriverLicense = s.DriverLicense, CreatedDateTime = s.At, UserName = s.UserName, ReturnCode = s.Result,
                };
            }).ToList());
        });
    }
}
