/*
 * Serves the vehicle-online endpoints from the in-memory Store. Every handler first resolves the
 * caller with Api.User. It then gates on Store.CompanyOpenTo, UserAsSeenBy or IsSupport and
 * returns Api.Fail with 403 or 404 when that gate fails. Detail values such as the SIM number,
 * VIN, signal strength, battery level, first start time and SIM balance are computed from the
 * vehicle id and its last route point rather than read from a device. The fee lists share the
 * Debtors helper, and the company search compares keywords normalised by the Plate helper.
 */
using SylaLor.Entities.Enums;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;

namespace SylaLor.Server.Routes;

/// <summary>
/// IVehicleOnlineService: the company's vehicles with their last report, the vehicle groups, a
/// vehicle's status and device detail, the service fees, and the company search of support users.
/// </summary>
public static class VehicleOnlineRoutes
{
    public static void Map(WebApplication app, Store store)
    {
        // Every vehicle of the company, hidden ones included (their Flags say so); a driver gets
        // only the vehicles they drive.
        app.MapPost("/api/v1/vehicleonline/getlistvehicleonline", (VehicleOnlineRequest request, HttpContext context) =>
        {
            var user = Api.User(context, store);
            if (!store.CompanyOpenTo(user, request.CompanyID)) return Api.Fail<List<VehicleOnline>>(403);
            return Api.Ok(store.Vehicles.Where(v => v.CompanyId == request.CompanyID && (user.UserType != UserType.Driver || v.DriverId == user.DriverId))
                .OrderBy(v => v.PrivateCode).Select(store.VehicleOnlineOf).ToList());
        });

        app.MapGet("/api/v1/vehicles/getlistgroups", (Guid userid, int companyID, HttpContext context) =>
        {
            if (!store.CompanyOpenTo(Api.User(context, store), companyID)) return Api.Fail<List<VehicleGroupRespone>>(403);
            var vehicles = store.VehiclesOf(companyID).ToList();
            return Api.Ok(store.Groups.Where(g => g.CompanyId == companyID).OrderBy(g => g.Name)
                .Select(g => new VehicleGroupRespone { PK_VehicleGroupID = g.Id, Name = g.Name, NumberOfVehicle = vehicles.Count(v => v.GroupIds.Contains(g.Id)) })
                .ToList());
        });

        // The tracker's SIM, the vehicle's VIN and the camera unit's signal and channels.
        app.MapPost("/api/v1/vehicleonline/getvehicledetail", (DetailVehicleRequest request, HttpContext context) =>
        {
            var vehicle = Find(store, Api.User(context, store), request);
            if (vehicle is null) return Api.Fail<VehicleDetailResponse>(404);
            var last = store.Last(vehicle.Id, DateTime.MaxValue);
            var online = last?.Time > DateTime.Now.AddMinutes(-30);
            return Api.Ok(new VehicleDetailResponse
            {
                SIMPhoneNumber = $"09{vehicle.Id * 7919 % 100000000:00000000}",
                VehicleHtn = new VehicleHtn { VIN = $"RL4{vehicle.Plate.Replace("-", "")}{vehicle.Id:000000}".ToUpperInvariant()[..17] },
                CamDeviceInfo = vehicle.CameraChannels == 0 ? null : new CamDeviceInfo
                {
                    CSQ = online ? 18 + (int)(vehicle.Id % 10) : 0, ChannelCamera = vehicle.CameraChannels,
                    ChannelCameraActive = online && last.EngineOn ? vehicle.CameraChannels : 0, Net = store.DeviceNetwork[vehicle.Id],
                },
            });
        });

        // Battery: status 1 charging (engine on), 2 on battery, 3 low (under 20 %); the level falls
        // 1 % per 10 minutes parked.
        app.MapPost("/api/v1/vehicleonline/getdevicedetail", (DetailVehicleRequest request, HttpContext context) =>
        {
            var vehicle = Find(store, Api.User(context, store), request);
            if (vehicle is null) return Api.Fail<VehicleDetailDeviceResponse>(404);
            var last = store.Last(vehicle.Id, DateTime.MaxValue);
            var lastEngine = store.Route(vehicle.Id, DateTime.Now.AddDays(-3), DateTime.MaxValue).LastOrDefault(p => p.EngineOn)?.Time ?? DateTime.Now.AddDays(-3);
            var level = last?.EngineOn == true ? 100 : Math.Max(5, 100 - (int)((last?.Time ?? DateTime.Now) - lastEngine).TotalMinutes / 10);
            return Api.Ok(new VehicleDetailDeviceResponse
            {
                FirstStartTime = store.Now.Date.AddDays(-(300 + vehicle.Id % 10 * 47)).AddHours(9),
                CurrentPackageTime = store.FeeExpiry[vehicle.Id],
                SIMDetail = new SIMDetail { SimType = SimType.SimGo, Money = 20000 + vehicle.Id % 7 * 15000, UpdatedDate = store.Now.Date.AddHours(6) },
                BatteryDetail = new BatteryDetail { Level = level, BatteryStatus = last?.EngineOn == true ? 1 : level < 20 ? 3 : 2 },
            });
        });

        // The vehicles of the user's company whose fee is expiring soon, overdue or suspended.
        app.MapGet("/api/v1/vehicles/getlistexpired", (Guid userID, HttpContext context) =>
        {
            var user = store.UserAsSeenBy(Api.User(context, store), userID);
            if (user is null) return Api.Fail<List<VehicleDebtMoneyResponse>>(403);
            return Api.Ok(Debtors(store, user).Select(v => new VehicleDebtMoneyResponse
            {
                FK_CompanyID = v.CompanyId, VehiclePlate = v.Plate, MessageIdBAP = store.FeeState(v.Id), CountExpireDate = store.DaysToExpiry(v.Id),
                SortOrder = store.FeeState(v.Id) switch { 128 => 1, 3 => 2, _ => 3 }, Descriptions = store.FeeMessage(v, store.FeeState(v.Id)),
            }).ToList());
        });

        // Every vehicle of the user's company with its fee expiry; CountExpireDate is the days left
        // (negative once expired).
        app.MapGet("/api/v1/vehicles/getallvehiclefree", (Guid userID, HttpContext context) =>
        {
            var user = store.UserAsSeenBy(Api.User(context, store), userID);
            if (user is null) return Api.Fail<List<VehicleFeeResponse>>(403);
            return Api.Ok(store.Vehicles.Where(v => v.CompanyId == user.CompanyId).OrderBy(v => store.FeeExpiry[v.Id]).Select(v => new VehicleFeeResponse
            {
                FK_CompanyID = v.CompanyId, VehiclePlate = v.Plate, MessageIdBAP = store.FeeState(v.Id), CountExpireDate = store.DaysToExpiry(v.Id), ExpireDate = store.FeeExpiry[v.Id],
            }).ToList());
        });

        app.MapGet("/api/v1/vehicles/countexpired", (Guid userID, HttpContext context) =>
        {
            var user = store.UserAsSeenBy(Api.User(context, store), userID);
            return user is null ? Api.Fail<int>(403) : Api.Ok(Debtors(store, user).Count());
        });

        // Support users only: companies whose name (type 1) or one of whose plates (type 2) holds
        // the keyword, accents, case and plate punctuation ignored; an empty keyword finds all.
        app.MapPost("/api/v1/vehicles/getlistcompanyidbykeyword", (SearchCompanyRequest request, HttpContext context) =>
        {
            if (!Api.User(context, store).IsSupport) return Api.Fail<List<Company>>(403);
            var key = Plate(request.SearchKeyword);
            var found = store.Companies.Where(c => key.Length == 0 || (request.CompanySearchType == (int)CompanySearchTypes.VehiclePlate
                ? store.Vehicles.Any(v => v.CompanyId == c.Id && Plate(v.Plate).Contains(key))
                : Plate(c.Name).Contains(key)));
            return Api.Ok(Api.Page(found.OrderBy(c => c.Name), request.PageIndex, request.PageSize).Select(c =>
            {
                var owner = store.Users.Where(u => u.CompanyId == c.Id && u.UserType != UserType.Driver).OrderBy(u => u.IsTwoFactor).First();
                return new Company { FK_CompanyID = c.Id, CompanyName = c.Name, XNCode = c.XNCode, CompanyType = c.CompanyType, UserId = owner.Id, UserType = owner.UserType };
            }).ToList());
        });
    }

    private static VehicleData Find(Store store, UserData user, DetailVehicleRequest request) =>
        store.Vehicles.FirstOrDefault(v => (v.Id == request.VehicleID || request.VehicleID == 0 && v.Plate == request.VehiclePlate) && store.CompanyOpenTo(user, v.CompanyId));

    private static IEnumerable<VehicleData> Debtors(Store store, UserData user) =>
        store.Vehicles.Where(v => v.CompanyId == user.CompanyId && store.FeeState(v.Id) is 2 or 3 or 127 or 128).OrderBy(v => store.FeeExpiry[v.Id]);

    private static string Plate(string text) => Store.Plain(text).Replace("-", "").Replace(".", "");
}
