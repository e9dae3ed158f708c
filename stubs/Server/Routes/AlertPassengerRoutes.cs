using Microsoft.AspNetCore.Mvc;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;

namespace SylaLor.Server.Routes;

/// <summary>
/// IAlertPassengerService: the coaches' passenger alerts. They are read and handled through the
/// alert routes (handlealert by id, handlemultiplealert with IsPassenger).
/// </summary>
public static class AlertPassengerRoutes
{
    public static void Map(WebApplication app, Store store)
    {
        app.MapPost("/api/v1/alertpassenger/getcountalert", (GetCountAlertPassengerRequest request, HttpContext context) =>
        {
            var user = Api.User(context, store);
            if (!AlertRoutes.Sees(user, request.CompanyID)) return Api.Fail(403, 0);
            return Api.Ok(AlertRoutes.Received(store, user, request.CompanyID, request.ListVehicleIDs, true).Count(a => a.Status == Store.AlertNew));
        });

        app.MapPost("/api/v1/alertpassenger/getalert", (GetListAlertPassengerRequest request, HttpContext context) =>
        {
            var user = Api.User(context, store);
            if (!AlertRoutes.Sees(user, request.CompanyID)) return Api.Fail(403, new List<AlertPassengerResponse>());
            var alerts = AlertRoutes.Received(store, user, request.CompanyID, request.ListVehicleIDs, true)
                .Where(a => (request.FromDate is null || a.StartTime >= request.FromDate) && (request.ToDate is null || a.StartTime <= request.ToDate));
            return Api.Ok(Api.Page(alerts.OrderByDescending(a => a.StartTime), request.PageIndex, request.PageSize).Select(a => ToResponse(store, a)).ToList());
        });

        app.MapGet("/api/v1/alertpassenger/getalertdetailbyid", ([FromQuery] int alertDetailID, [FromQuery] int companyID, [FromQuery] int? xNCode, HttpContext context) =>
            AlertRoutes.Detail(store, Api.User(context, store), alertDetailID, companyID, xNCode ?? 0, true));
    }

    public static AlertPassengerResponse ToResponse(Store store, AlertData alert)
    {
        var type = Store.AlertTypes.First(t => t.Id == alert.TypeId);
        var vehicle = store.Vehicles.First(v => v.Id == alert.VehicleId);
        return new AlertPassengerResponse
        {
            Id = alert.Id, FK_CompanyID = alert.CompanyId, FK_VehicleID = alert.VehicleId, VehiclePlate = vehicle.Plate, PrivateCode = vehicle.PrivateCode,
            FK_AlertTypeID = type.Id, AlertName = type.Name, IconMobile = type.Icon, Content = alert.Content, StartTime = alert.StartTime, EndTime = alert.EndTime,
            Latitude = alert.Lat, Longitude = alert.Lng, Address = store.AddressOf(alert.Lat, alert.Lng, alert.CompanyId), Status = alert.Status,
            ProccessContent = alert.ProcessContent, ProccessUser = alert.ProcessUser, ProccessTime = alert.ProcessTime,
        };
    }
}
