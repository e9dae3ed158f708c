using System.Text.Json;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;

namespace SylaLor.Server.Routes;

/// <summary>
/// IDeliveryPhotoService: the company's deliveries in a date range, and adding, changing or
/// deleting one (all three post to insertorupdate; a body with CompanyID and no vehicle is a
/// delete).
/// </summary>
public static class DeliveryPhotoRoutes
{
    /// <summary>
    /// Photos a delivery may have.
    /// </summary>
    private const int MaxPhotos = 5;

    public static void Map(WebApplication app, Store store)
    {
        // The screen picks whole days: the range runs from the first day's start to the last day's end.
        app.MapPost("/api/v1/deliveryreport/gethistory", (DeliveryHistoryRequest request, HttpContext context) =>
        {
            if (!AlertRoutes.Sees(Api.User(context, store), request.CompanyID)) return Api.Fail(403, new List<DeliveryHistoryResponse>());
            return Api.Ok(store.Deliveries.Where(d => d.CompanyId == request.CompanyID && d.Date.Date >= request.FromDate.Date && d.Date.Date <= request.ToDate.Date).OrderByDescending(d => d.Date)
                .Select(d => new DeliveryHistoryResponse
                {
                    PK_DeliveryHistoryID = d.Id, FK_VehicleID = d.VehicleId, FK_CompanyID = d.CompanyId, FK_LandmarkID = d.LandmarkId, Address = Address(store, d),
                    Latitude = (float)d.Lat, Longtitude = (float)d.Lng, DeliveryDate = d.Date, Note = d.Note, ListImageUrl = d.Photos.Select(p => Store.PhotoUrl(context.Request, p)).ToList(),
                }).ToList());
        });

        app.MapPost("/api/v1/deliveryreport/insertorupdate", (JsonElement body, HttpContext context) =>
        {
            var user = Api.User(context, store);
            var names = body.ValueKind == JsonValueKind.Object ? body.EnumerateObject().Select(p => p.Name).ToList() : [];
            bool Has(string name) => names.Any(n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase));
            var options = new JsonSerializerOptions(JsonSerializerDefaults.Web);
            if (Has(nameof(DeliveryHistoryDeleteRequest.CompanyID)) && !Has(nameof(DeliveryModifyRequest.FK_VehicleID)))
            {
                var delete = body.Deserialize<DeliveryHistoryDeleteRequest>(options);
                var delivery = store.Deliveries.FirstOrDefault(d => d.Id == delete.PK_DeliveryHistoryID && d.CompanyId == delete.CompanyID);
                return Api.Ok(delivery is not null && AlertRoutes.Sees(user, delivery.CompanyId) && store.Deliveries.Remove(delivery));
            }
            return Api.Ok(body.ValueKind == JsonValueKind.Object && Modify(store, user, body.Deserialize<DeliveryModifyRequest>(options)));
        });
    }

    /// <summary>
    /// An empty id adds a delivery (dated now). The vehicle must be the company's, a landmark the
    /// company's or a public one, and there must be 1 to 5 photos: base64, or the addresses of
    /// photos kept earlier.
    /// </summary>
    private static bool Modify(Store store, UserData user, DeliveryModifyRequest request)
    {
        var vehicle = store.AskedVehicle(user, request.FK_VehicleID);
        var delivery = request.PK_DeliveryHistoryID == Guid.Empty ? new DeliveryData { Id = Guid.NewGuid(), Date = DateTime.Now, UserId = user.Id }
            : store.Deliveries.FirstOrDefault(d => d.Id == request.PK_DeliveryHistoryID && d.CompanyId == request.FK_CompanyID);
        var photos = (request.ListImageBase64 ?? []).Select(store.KeepPhoto).ToList();
        if (vehicle is null || vehicle.CompanyId != request.FK_CompanyID || delivery is null || photos.Count is 0 or > MaxPhotos || photos.Contains(null)
            || request.FK_LandmarkID is { } id && !store.Landmarks.Any(l => l.Id == id && (l.CompanyId == 0 || l.CompanyId == vehicle.CompanyId))
            || request.Latitude is < -90 or > 90 or 0 || request.Longtitude is < -180 or > 180 or 0)
        {
            return false;
        }
        (delivery.CompanyId, delivery.VehicleId, delivery.LandmarkId, delivery.Lat, delivery.Lng, delivery.Note, delivery.Photos) =
            (vehicle.CompanyId, vehicle.Id, request.FK_LandmarkID, request.Latitude, request.Longtitude, request.Note, photos);
        if (request.PK_DeliveryHistoryID == Guid.Empty) store.Deliveries.Add(delivery);
        return true;
    }

    private static string Address(Store store, DeliveryData delivery) =>
        store.Landmarks.FirstOrDefault(l => l.Id == delivery.LandmarkId) is { } landmark ? $"{landmark.Name} - {landmark.Address}" : store.AddressOf(delivery.Lat, delivery.Lng, delivery.CompanyId);
}
