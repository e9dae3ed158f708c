using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;

namespace SylaLor.Server.Routes;

/// <summary>
/// IAlertService: alert types, counts and lists (company and driver), detail, handling, SOS and
/// the user's alert subscriptions.
/// </summary>
public static class AlertRoutes
{
    public static void Map(WebApplication app, Store store)
    {
        app.MapGet("/api/v1/alert/getalerttypebycompanyid", (int companyID, HttpContext context) =>
        {
            if (!Sees(Api.User(context, store), companyID)) return Api.Fail(403, new List<AlertTypeResponse>());
            return Api.Ok(store.CompanyAlertTypes(companyID).Select(t => new AlertTypeResponse { Id = t.Id, Name = t.Name }).ToList());
        });

        // The types the user receives: those of the subscriptions, or all of the company's without any.
        app.MapGet("/api/v1/alert/getalerttypebyuserid", (int companyID, Guid userID, HttpContext context) =>
        {
            var user = store.Users.FirstOrDefault(u => u.Id == userID);
            if (user is null || user.CompanyId != companyID || !Sees(Api.User(context, store), companyID)) return Api.Fail(403, new List<AlertTypeResponse>());
            var subscribed = store.AlertConfigs.Where(c => c.UserId == userID).SelectMany(c => Store.Ids(c.AlertTypeIds)).ToHashSet();
            return Api.Ok(store.CompanyAlertTypes(companyID).Where(t => subscribed.Count == 0 || subscribed.Contains(t.Id))
                .Select(t => new AlertTypeResponse { Id = t.Id, Name = t.Name }).ToList());
        });

        app.MapPost("/api/v1/alert/getcountalert", (GetCountAlertByUserIDRequest request, HttpContext context) =>
        {
            var user = Api.User(context, store);
            if (!Sees(user, request.CompanyID)) return Api.Fail(403, 0);
            return Api.Ok(Received(store, user, request.CompanyID, request.ListVehicleIDs, false).Count(a => a.Status == Store.AlertNew));
        });

        app.MapPost("/api/v1/alert/getalert", (AlertGetRequest request, HttpContext context) =>
        {
            var user = Api.User(context, store);
            if (!Sees(user, request.CompanyID)) return Api.Fail(403, new List<AlertOnlineDetailResponse>());
            var alerts = Received(store, user, request.CompanyID, request.ListVehicleIDs, false)
                .Where(a => (request.FromDate is null || a.StartTime >= request.FromDate) && (request.ToDate is null || a.StartTime <= request.ToDate));
            return Api.Ok(Api.Page(alerts.OrderByDescending(a => a.StartTime), request.PageIndex, request.PageSize).Select(a => ToResponse(store, a)).ToList());
        });

        app.MapPost("/api/v1/alert/handlealert", (StatusAlertModelRequest request, HttpContext context) =>
            Api.Ok(Handle(store, Api.User(context, store), request.Id, request.FK_CompanyID, request.Status, request.ProccessContent)));

        // Marks every alert of the listed vehicles (vehicle or passenger alerts) that is below the
        // asked status as read (1) or handled (2).
        app.MapPost("/api/v1/alert/handlemultiplealert", (StatusAlertRequest request, HttpContext context) =>
        {
            var user = Api.User(context, store);
            if (!Sees(user, request.CompanyID) || request.Status is not (Store.AlertRead or Store.AlertHandled)) return Api.Ok(false);
            foreach (var alert in Received(store, user, request.CompanyID, request.ListVehicleIDs, request.IsPassenger).Where(a => a.Status < request.Status))
            {
                alert.Status = request.Status;
                if (request.Status == Store.AlertHandled) (alert.ProcessUser, alert.ProcessTime) = (user.UserName, DateTime.Now);
            }
            return Api.Ok(true);
        });

        app.MapPost("/api/v1/alert/sendalertsos", (AlertSOSRequest request, HttpContext context) =>
        {
            var user = Api.User(context, store);
            var vehicle = store.AskedVehicle(user, request.FK_VehicleID);
            var at = vehicle is null ? null : store.Last(vehicle.Id, DateTime.Now);
            if (at is null || vehicle.CompanyId != request.FK_CompanyID) return Api.Ok(false);
            store.AddAlert(vehicle, Store.AlertSos, new RoutePoint { Time = DateTime.Now, Lat = at.Lat, Lng = at.Lng, Speed = at.Speed }, null,
                $"Xe {vehicle.Plate} phát tín hiệu SOS, người gửi: {user.FullName} ({user.PhoneNumber})");
            return Api.Ok(true);
        });

        app.MapGet("/api/v1/alert/getalertuserconfigurationbyuserid", (Guid userId, HttpContext context) =>
        {
            if (!SeesUser(store, Api.User(context, store), userId)) return Api.Fail<AlertUserConfigurationsResponse>(403);
            return Api.Ok(store.AlertConfigs.Where(c => c.UserId == userId).OrderBy(c => c.Id).Select(ToResponse).FirstOrDefault());
        });

        app.MapGet("/api/v1/alert/getallalertuserconfigurationbyuserid", (Guid userId, HttpContext context) =>
        {
            if (!SeesUser(store, Api.User(context, store), userId)) return Api.Fail(403, new List<AlertUserConfigurationsResponse>());
            return Api.Ok(store.AlertConfigs.Where(c => c.UserId == userId).OrderBy(c => c.Id).Select(ToResponse).ToList());
        });

        // Id 0 adds a subscription, another id changes that subscription of the user. Every type
        // and vehicle must be the company's, and the receive times well formed.
        app.MapPost("/api/v1/alert/insertorupdateuseralertconfignew", (AlertUserConfigurationsRequest request, HttpContext context) =>
        {
            var refused = Api.Fail(400, new AlertUserConfigurationUpdateResponse { Id = request.Id, IsSuccess = false });
            var owner = store.Users.FirstOrDefault(u => u.Id == request.FK_UserID);
            if (owner is null || owner.CompanyId != request.FK_CompanyID || !SeesUser(store, Api.User(context, store), owner.Id)) return refused;
            var types = Store.Ids(request.AlertTypeIDs);
            var vehicles = Store.Ids(request.VehicleIDs);
            var companyTypes = store.CompanyAlertTypes(owner.CompanyId).Select(t => (long)t.Id).ToList();
            if (types is null || types.Count == 0 || types.Except(companyTypes).Any() || vehicles is null
                || vehicles.Any(id => store.Vehicles.All(v => v.Id != id || v.CompanyId != owner.CompanyId)) || Store.ReceiveWindows(request.ReceiveTimes) is null)
            {
                return refused;
            }
            var config = request.Id == 0 ? new AlertConfigData { Id = store.AlertConfigs.Select(c => c.Id).DefaultIfEmpty().Max() + 1, UserId = owner.Id, CompanyId = owner.CompanyId }
                : store.AlertConfigs.FirstOrDefault(c => c.Id == request.Id && c.UserId == owner.Id);
            if (config is null) return refused;
            if (request.Id == 0) store.AlertConfigs.Add(config);
            (config.AlertTypeIds, config.VehicleIds, config.ReceiveTimes) = (string.Join(",", types), string.Join(",", vehicles), request.ReceiveTimes ?? string.Empty);
            return Api.Ok(new AlertUserConfigurationUpdateResponse { Id = config.Id, IsSuccess = true });
        });

        app.MapPost("/api/v1/alert/deleteuseralertconfig", (DeleteAlertUserConfigurationRequest request, HttpContext context) =>
        {
            var config = store.AlertConfigs.FirstOrDefault(c => c.Id == request.Id && c.UserId == request.UserID);
            return Api.Ok(config is not null && SeesUser(store, Api.User(context, store), config.UserId) && store.AlertConfigs.Remove(config));
        });

        // What the user's subscriptions let through, all together.
        app.MapGet("/api/v1/alert/getalertmaskdetail", (Guid userId, HttpContext context) =>
        {
            var owner = store.Users.FirstOrDefault(u => u.Id == userId);
            if (owner is null || !SeesUser(store, Api.User(context, store), userId)) return Api.Fail<AlertMaskResponse>(403);
            var configs = store.AlertConfigs.Where(c => c.UserId == userId).ToList();
            var types = configs.Count == 0 ? store.CompanyAlertTypes(owner.CompanyId).Select(t => (long)t.Id) : configs.SelectMany(c => Store.Ids(c.AlertTypeIds));
            var vehicles = configs.Count == 0 || configs.Any(c => Store.Ids(c.VehicleIds).Count == 0)
                ? store.Vehicles.Where(v => v.CompanyId == owner.CompanyId).Select(v => v.Id) : configs.SelectMany(c => Store.Ids(c.VehicleIds));
            return Api.Ok(new AlertMaskResponse
            {
                FK_UserID = userId,
                AlertTypeIDs = string.Join(",", types.Distinct().Order()),
                VehicleIDs = string.Join(",", vehicles.Distinct().Order()),
            });
        });

        // A pushed alert's detail: the notification carries the alert id as its filter string.
        app.MapGet("/api/v1/alert/getalertdetail", (int companyID, string filterString, int xnCode, HttpContext context) =>
            Detail(store, Api.User(context, store), int.TryParse(filterString, out var id) ? id : 0, companyID, xnCode, false));

        app.MapGet("/api/v1/alert/getalertdetailbyid", (int alertDetailID, int companyID, int xnCode, HttpContext context) =>
            Detail(store, Api.User(context, store), alertDetailID, companyID, xnCode, false));

        app.MapPost("/api/v1/alert/getalertdriverid", (AlertOnlineDriverRequest request, HttpContext context) =>
        {
            var user = Api.User(context, store);
            if (!Sees(user, request.CompanyID)) return Api.Fail(403, new List<AlertOnlineDetailResponse>());
            var alerts = DriverAlerts(store, user, request.CompanyID, request.DriverID)
                .Where(a => (request.FromDate is null || a.StartTime >= request.FromDate) && (request.ToDate is null || a.StartTime <= request.ToDate));
            return Api.Ok(Api.Page(alerts.OrderByDescending(a => a.StartTime), request.PageIndex, request.PageSize).Select(a => ToResponse(store, a)).ToList());
        });

        app.MapPost("/api/v1/alert/getcountalertdriverid", (AlertCountDriverRequest request, HttpContext context) =>
        {
            var user = Api.User(context, store);
            if (!Sees(user, request.CompanyID)) return Api.Fail(403, 0);
            return Api.Ok(DriverAlerts(store, user, request.CompanyID, request.DriverID).Count(a => a.Status == Store.AlertNew));
        });
    }

    public static bool Sees(UserData user, int companyId) => user.IsSupport || user.CompanyId == companyId;

    private static bool SeesUser(Store store, UserData user, Guid userId) =>
        store.Users.FirstOrDefault(u => u.Id == userId) is { } other && (other.Id == user.Id || Sees(user, other.CompanyId));

    /// <summary>
    /// The company's vehicle (or passenger) alerts of the listed vehicles (none listed: all) that
    /// the user's subscriptions let through.
    /// </summary>
    public static IEnumerable<AlertData> Received(Store store, UserData user, int companyId, string vehicleIds, bool passenger)
    {
        var ids = Store.Ids(vehicleIds) ?? [];
        return store.Alerts.Where(a => a.CompanyId == companyId && a.IsPassenger == passenger && (ids.Count == 0 || ids.Contains(a.VehicleId)) && store.Receives(user, a)).ToList();
    }

    private static IEnumerable<AlertData> DriverAlerts(Store store, UserData user, int companyId, int driverId) =>
        store.Alerts.Where(a => a.CompanyId == companyId && !a.IsPassenger && a.DriverId == driverId && store.Receives(user, a)).ToList();

    /// <summary>
    /// One alert of the company (XN code 0 skips the company code check); opening a new alert
    /// marks it read.
    /// </summary>
    public static IResult Detail(Store store, UserData user, int id, int companyId, int xnCode, bool passenger)
    {
        var alert = store.Alerts.FirstOrDefault(a => a.Id == id && a.CompanyId == companyId && a.IsPassenger == passenger);
        var company = store.Companies.FirstOrDefault(c => c.Id == companyId);
        if (alert is null || !Sees(user, companyId) || xnCode != 0 && company?.XNCode != xnCode)
        {
            return passenger ? Api.Fail<AlertPassengerResponse>(404) : Api.Fail<AlertOnlineDetailResponse>(404);
        }
        if (alert.Status == Store.AlertNew) alert.Status = Store.AlertRead;
        return passenger ? Api.Ok(AlertPassengerRoutes.ToResponse(store, alert)) : Api.Ok(ToResponse(store, alert));
    }

    /// <summary>
    /// Reading (1) or handling (2) one alert; handling needs a note. A handled alert stays
    /// handled when only read again.
    /// </summary>
    public static bool Handle(Store store, UserData user, int id, int companyId, int status, string content)
    {
        var alert = store.Alerts.FirstOrDefault(a => a.Id == id && (companyId == 0 || a.CompanyId == companyId));
        if (alert is null || !Sees(user, alert.CompanyId) || status is not (Store.AlertRead or Store.AlertHandled)) return false;
        if (status == Store.AlertHandled)
        {
            if (string.IsNullOrWhiteSpace(content)) return false;
            (alert.ProcessContent, alert.ProcessUser, alert.ProcessTime) = (content.Trim(), user.UserName, DateTime.Now);
        }
        alert.Status = Math.Max(alert.Status, status);
        return true;
    }

    private static AlertOnlineDetailResponse ToResponse(Store store, AlertData alert)
    {
        var type = Store.AlertTypes.First(t => t.Id == alert.TypeId);
        var vehicle = store.Vehicles.First(v => v.Id == alert.VehicleId);
        return new AlertOnlineDetailResponse
        {
            Id = alert.Id, FK_CompanyID = alert.CompanyId, FK_VehicleID = alert.VehicleId, VehiclePlate = vehicle.Plate, PrivateCode = vehicle.PrivateCode,
            FK_AlertTypeID = type.Id, AlertName = type.Name, IconMobile = type.Icon, Content = alert.Content, StartTime = alert.StartTime, EndTime = alert.EndTime,
            DriverName = store.Drivers.FirstOrDefault(d => d.Id == alert.DriverId)?.Name, Latitude = alert.Lat, Longitude = alert.Lng,
            Address = store.AddressOf(alert.Lat, alert.Lng, alert.CompanyId), Velocity = alert.Speed, Status = alert.Status,
            ProccessContent = alert.ProcessContent, ProccessUser = alert.ProcessUser, ProccessTime = alert.ProcessTime,
        };
    }

    private static AlertUserConfigurationsResponse ToResponse(AlertConfigData config) =>
        new() { Id = config.Id, AlertTypeIDs = config.AlertTypeIds, VehicleIDs = config.VehicleIds, ReceiveTimes = config.ReceiveTimes };
}
