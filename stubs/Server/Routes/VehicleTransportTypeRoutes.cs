/*
 * Keeps each vehicle's transport registration in Store.TransportRegistrations, keyed by vehicle
 * id. The save route creates that entry on first save and checks the permission numbers and
 * type-specific seat or payload rules. The read route falls back to an empty registration for a
 * vehicle that has never been saved. Forward status comes from Store.IsForwarded.
 */
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;

namespace SylaLor.Server.Routes;

/// <summary>
/// IVehicleTransportTypeService: the vehicles' registration for forwarding data to the ministry
/// of transport (BGT), saving it, and whether each vehicle is forwarded now.
/// </summary>
public static class VehicleTransportTypeRoutes
{
    /// <summary>
    /// Transport types that carry passengers (the rest carry goods).
    /// </summary>
    private static readonly int[] PassengerTypes = [1, 2, 3, 4, 5];

    public static void Map(WebApplication app, Store store)
    {
        // The registration of each asked vehicle the user may see, in the order asked.
        app.MapPost("/api/v1/vehicles/getvehicletransporttypebyvehicle", (List<VehicleTransportTypeRequest> request, HttpContext context) =>
        {
            var user = Api.User(context, store);
            return Api.Ok((request ?? []).Select(r => store.Vehicles.FirstOrDefault(v => v.Id == r.FK_VehicleID && store.CompanyOpenTo(user, v.CompanyId)))
                .Where(v => v is not null).Distinct().Select(v =>
                {
                    var reg = store.TransportRegistrations.GetValueOrDefault(v.Id) ?? new TransportRegistration();
                    return new VehicleTransportTypeResponse
                    {
                        FK_VehicleID = (int)v.Id, VehiclePlate = v.Plate, PrivateCode = v.PrivateCode,
                        PK_TransportTypeID = reg.TransportTypeId, TranportTypeName = store.BgtTransportTypes.FirstOrDefault(t => t.Id == reg.TransportTypeId).Name,
                        PK_ProvinceID = reg.ProvinceId, ProvinceName = store.BgtProvinces.FirstOrDefault(p => p.Id == reg.ProvinceId).Name,
                        Seat = reg.Seat, Payload = reg.Payload, IsBGTForward = reg.IsBGTForward, BGTForwardAllowedDate = reg.AllowedDate,
                    };
                }).ToList());
        });

        // A registration needs a known type and province, seats for a passenger type and a
        // payload for a goods type; forwarding starts from the day it is first switched on.
        app.MapPost("/api/v1/vehicles/savevehicletransporttype", (BgtTransportTypeRequest request, HttpContext context) =>
        {
            var user = Api.User(context, store);
            var vehicle = store.Vehicles.FirstOrDefault(v => v.Id == request.FK_VehicleID && v.CompanyId == request.CompanyID);
            var passenger = PassengerTypes.Contains(request.PK_TransportTypeID);
            if (vehicle is null || !store.CompanyOpenTo(user, vehicle.CompanyId) || !(user.Permissions.Contains(605) || user.Permissions.Contains(604))
                || !store.BgtTransportTypes.Any(t => t.Id == request.PK_TransportTypeID) || !store.BgtProvinces.Any(p => p.Id == request.PK_ProvinceID)
                || request.Seat < 0 || request.Payload < 0 || passenger && request.Seat == 0 || !passenger && request.Payload == 0)
            {
                return Api.Ok(false);
            }
            var reg = store.TransportRegistrations.TryGetValue(vehicle.Id, out var r) ? r : store.TransportRegistrations[vehicle.Id] = new TransportRegistration();
            reg.TransportTypeId = request.PK_TransportTypeID;
            reg.ProvinceId = request.PK_ProvinceID;
            reg.Seat = request.Seat;
            reg.Payload = request.Payload;
            if (request.IsBGTForward && !reg.IsBGTForward) reg.AllowedDate = DateTime.Now.Date;
            reg.IsBGTForward = request.IsBGTForward;
            return Api.Ok(true);
        });

        app.MapPost("/api/v1/vehicles/getvehiclebgtforwardstatus", (VehicleBGTForwardStatusRequest request, HttpContext context) =>
        {
            if (!store.CompanyOpenTo(Api.User(context, store), request.CompanyID)) return Api.Fail<List<VehicleBGTForwardStatusResponse>>(403);
            return Api.Ok(store.Vehicles.Where(v => v.CompanyId == request.CompanyID && (request.ListVehicleID is not { Count: > 0 } || request.ListVehicleID.Contains(v.Id)))
                .Select(v => new VehicleBGTForwardStatusResponse
                {
                    FK_VehicleID = (int)v.Id, VehiclePlate = v.Plate, PrivateCode = v.PrivateCode, IsBGTForward = store.IsForwarded(v.Id),
                    LastForwardTime = store.IsForwarded(v.Id) ? store.Last(v.Id, DateTime.MaxValue)?.Time : null,
                }).ToList());
        });
    }
}
