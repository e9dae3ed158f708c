using System.Text.Json;
using Microsoft.AspNetCore.Mvc;
using SylaLor.Entities.Enums;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;

namespace SylaLor.Server.Routes;

/// <summary>
/// IChangeCameraChannelService: the company's camera channel categories and each camera
/// vehicle's channel settings (category, image and video per channel).
/// </summary>
public static class ChangeCameraChannelRoutes
{
    public static void Map(WebApplication app, Store store)
    {
        // Every physical channel; one without saved settings has an empty category name and
        // neither image nor video. The counts are the package's image and video channel limits.
        app.MapPost("/api/v1/camerachannel/getvehiclechannelconfig", (VehicleCameraConfigRequest request, HttpContext context) =>
        {
            var vehicle = CameraRoutes.Find(store, Api.User(context, store), id: request.VehicleId);
            if (vehicle is null) return Api.Fail<VehicleCameraConfigResponse>(404);
            var device = store.Camera(vehicle.Id);
            return Api.Ok(new VehicleCameraConfigResponse
            {
                CountImageChannel = device.ImageChannels,
                CountVideoChannel = device.Channels.Count,
                ListConfig = Enumerable.Range(1, vehicle.CameraChannels).Select(channel =>
                {
                    var config = device.Configs.FirstOrDefault(c => c.Channel == channel);
                    var preview = store.CameraSnapshots.LastOrDefault(s => s.VehicleId == vehicle.Id && s.Channel == channel);
                    return new CameraConfig
                    {
                        Channel = channel, ChannelId = channel, ImageType = channel, StreamType = channel,
                        ChannelCategoryID = config?.CategoryId ?? 0, ChannelCategoryName = config is { CategoryId: > 0 } ? store.ChannelName(device, channel, request.LanguageID) : string.Empty,
                        IsImage = config?.IsImage == true, IsVideo = config?.IsVideo == true, PreviewImage = preview is null ? null : CameraRoutes.ImageUrl(context, preview),
                    };
                }).ToList(),
            });
        });

        app.MapGet("/api/v1/camerachannel/getchannelcategory", ([FromQuery] int companyId, [FromQuery] int languageId, HttpContext context) =>
        {
            var company = CameraRoutes.Company(store, Api.User(context, store), companyId);
            lock (store.ChannelCategories)
            {
                return Api.Ok(store.ChannelCategories.Where(c => c.CompanyId == company)
                    .Select(c => new CameraChannelCategoryResponse { ChannelCategoryID = c.Id, Code = c.Code, Name = c.Name }).ToList());
            }
        });

        app.MapPost("/api/v1/camerachannel/addchannelcategory", (AddCameraChannelCategoryRequest request, HttpContext context) =>
        {
            var company = CameraRoutes.Company(store, Api.User(context, store), request.CompanyID);
            lock (store.ChannelCategories)
            {
                if (Taken(store, company, request.ChannelCategoryCode, request.ChannelCategoryName, 0)) return Api.Ok(CameraChannelCategoryResult.InvalidNameOrCode);
                store.ChannelCategories.Add(new ChannelCategoryData
                {
                    Id = store.ChannelCategories.Max(c => c.Id) + 1, CompanyId = company, Code = request.ChannelCategoryCode.Trim(), Name = request.ChannelCategoryName.Trim(),
                });
                return Api.Ok(CameraChannelCategoryResult.Success);
            }
        });

        app.MapPost("/api/v1/camerachannel/editchannelcategory", (EditCameraChannelCategoryRequest request, HttpContext context) =>
        {
            var company = CameraRoutes.Company(store, Api.User(context, store), request.CompanyID);
            lock (store.ChannelCategories)
            {
                var category = store.ChannelCategories.FirstOrDefault(c => c.Id == request.ChannelID && c.CompanyId == company);
                if (category is null) return Api.Fail<CameraChannelCategoryResult>(404);
                if (Taken(store, company, request.ChannelCode, request.ChannelName, category.Id)) return Api.Ok(CameraChannelCategoryResult.InvalidNameOrCode);
                category.Code = request.ChannelCode.Trim();
                category.Name = request.ChannelName.Trim();
                return Api.Ok(CameraChannelCategoryResult.Success);
            }
        });

        app.MapPost("/api/v1/camerachannel/removechannelcategory", (DeleteCameraChannelCategoryRequest request, HttpContext context) =>
        {
            var company = CameraRoutes.Company(store, Api.User(context, store), request.CompanyID);
            lock (store.ChannelCategories)
            {
                var category = store.ChannelCategories.FirstOrDefault(c => c.Id == request.ChannelId && c.CompanyId == company);
                if (category is null) return Api.Fail<CameraChannelCategoryResult>(404);
                if (store.CameraDevices.Any(d => d.Configs.Any(c => c.CategoryId == category.Id))) return Api.Ok(CameraChannelCategoryResult.ChannelIsAssignedToCamera);
                store.ChannelCategories.Remove(category);
                return Api.Ok(CameraChannelCategoryResult.Success);
            }
        });

        // Refused when a channel does not exist, a category is not the company's, or more channels
        // take images or video than the package allows.
        app.MapPost("/api/v1/camerachannel/insertconfigvehicle", (AddVehicleCameraConfigRequest request, HttpContext context) =>
        {
            var vehicle = CameraRoutes.Find(store, Api.User(context, store), id: request.VehicleId);
            if (vehicle is null) return Api.Fail<bool>(404);
            var device = store.Camera(vehicle.Id);
            var configs = request.ListConfig ?? [];
            lock (store.ChannelCategories)
            {
                if (configs.Any(c => c.Channel < 1 || c.Channel > vehicle.CameraChannels) || configs.DistinctBy(c => c.Channel).Count() != configs.Count
                    || configs.Count(c => c.IsImage) > device.ImageChannels || configs.Count(c => c.IsVideo) > device.Channels.Count
                    || configs.Any(c => c.ChannelCategoryID != 0 && !store.ChannelCategories.Any(k => k.Id == c.ChannelCategoryID && k.CompanyId == vehicle.CompanyId)))
                {
                    return Api.Ok(false);
                }
                device.Configs = configs.Select(c => new ChannelConfigData { Channel = c.Channel, CategoryId = c.ChannelCategoryID, IsImage = c.IsImage, IsVideo = c.IsVideo }).ToList();
            }
            return Api.Ok(true);
        });

        // Reset and copy share this route: a body naming FromVehicleID copies that vehicle's
        // settings to the listed vehicles of its company (the channels they have); any other body
        // resets the vehicle's settings.
        app.MapPost("/api/v1/camerachannel/resetconfigvehicle", async (HttpContext context) =>
        {
            var user = Api.User(context, store);
            var body = await JsonSerializer.DeserializeAsync<JsonElement>(context.Request.Body, JsonSerializerOptions.Web);
            if (body.ValueKind == JsonValueKind.Object && body.EnumerateObject().Any(p => p.Name.Equals(nameof(CopyVehicleCameraConfigRequest.FromVehicleID), StringComparison.OrdinalIgnoreCase)))
            {
                var copy = body.Deserialize<CopyVehicleCameraConfigRequest>(JsonSerializerOptions.Web);
                var from = CameraRoutes.Find(store, user, id: copy.FromVehicleID);
                if (from is null) return Api.Fail<bool>(404);
                var source = store.Camera(from.Id).Configs;
                var targets = (copy.ListToVehicleID ?? []).Where(id => id != from.Id).Select(id => CameraRoutes.Find(store, user, id: id))
                    .Where(v => v is not null && v.CompanyId == from.CompanyId).ToList();
                if (source.Count == 0 || targets.Count == 0) return Api.Ok(false);
                foreach (var target in targets)
                {
                    store.Camera(target.Id).Configs = source.Where(c => c.Channel <= target.CameraChannels)
                        .Select(c => new ChannelConfigData { Channel = c.Channel, CategoryId = c.CategoryId, IsImage = c.IsImage, IsVideo = c.IsVideo }).ToList();
                }
                return Api.Ok(true);
            }
            var reset = body.Deserialize<DeleteVehicleCameraConfigRequest>(JsonSerializerOptions.Web);
            var vehicle = CameraRoutes.Find(store, user, id: reset?.VehicleId ?? 0);
            if (vehicle is null) return Api.Fail<bool>(404);
            store.Camera(vehicle.Id).Configs = [];
            return Api.Ok(true);
        });
    }

    /// <summary>
    /// An empty code or name, or one another category of the company already has.
    /// </summary>
    private static bool Taken(Store store, int company, string code, string name, int except) =>
        string.IsNullOrWhiteSpace(code) || string.IsNullOrWhiteSpace(name)
        || store.ChannelCategories.Any(c => c.CompanyId == company && c.Id != except
            && (string.Equals(c.Code, code.Trim(), StringComparison.OrdinalIgnoreCase) || string.Equals(c.Name, name.Trim(), StringComparison.OrdinalIgnoreCase)));
}
