using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;

namespace SylaLor.Server.Routes;

/// <summary>
/// IVehicleHideService: hiding vehicles (or showing them again) with a reason, the reasons, and
/// a vehicle's hide history. The flags are Store.HiddenOnline, HiddenAll and ForwardStopped.
/// </summary>
public static class VehicleHideRoutes
{
    public static void Map(WebApplication app, Store store)
    {
        app.MapPost("/api/v2/vehicles/gethidevehiclehistory", (VehiceHideHistoryRequest request, HttpContext context) =>
        {
            var vehicle = store.Vehicles.FirstOrDefault(v => v.Id == request.VehicleID && v.CompanyId == request.CompanyID);
            if (vehicle is null || !store.CompanyOpenTo(Api.User(context, store), vehicle.CompanyId)) return Api.Fail<List<VehicleHideHistoryResponse>>(404);
            return Api.Ok(store.VehicleHideHistory.Where(h => h.VehicleId == vehicle.Id).OrderByDescending(h => h.At).Select(h => new VehicleHideHistoryResponse
            {
                CreatedDate = h.At, UserName = h.UserName, Flag = h.Flags, ErrorName = h.ErrorName, Note = h.Note,
            }).ToList());
        });

        app.MapGet("/api/v1/vehicles/getvehiclehideerrortype", () =>
            Api.Ok(store.HideErrorTypes.Select(e => new ErrorTypesResponse { PK_ErrorTypeID = e.Id, Name = e.Name }).ToList()));

        // Sets the flags of every listed vehicle of the company; hiding needs a reason. Vehicles
        // whose flags already are these stay as they are.
        app.MapPost("/api/v1/vehicles/updatevehicleflag", (SendVehicleHideRequest request, HttpContext context) =>
        {
            var user = Api.User(context, store);
            var vehicles = store.Vehicles.Where(v => request.ListVehicleID?.Contains(v.Id) == true && v.CompanyId == request.CompanyID).ToList();
            var hiding = (request.Flag & (Store.HiddenOnline | Store.HiddenAll)) != 0;
            if (!store.CompanyOpenTo(user, request.CompanyID) || vehicles.Count == 0 || vehicles.Count != request.ListVehicleID.Distinct().Count()
                || request.Flag is < 0 or > 7 || hiding && !store.HideErrorTypes.Any(e => e.Id == request.FK_ErrorTypeID)
                || vehicles.All(v => store.FlagsOf(v.Id) == request.Flag))
            {
                return Api.Ok(false);
            }
            foreach (var vehicle in vehicles.Where(v => store.FlagsOf(v.Id) != request.Flag))
            {
                store.SetFlags(vehicle, request.Flag, user.UserName, request.FK_ErrorTypeID, request.Note, DateTime.Now);
            }
            return Api.Ok(true);
        });
    }
}
