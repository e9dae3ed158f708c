using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;

namespace SylaLor.Server.Routes;

/// <summary>
/// IMobileSettingService: app versions, the mobile configuration, device registration and the
/// partner's branding.
/// </summary>
public static class MobileSettingRoutes
{
    public static void Map(WebApplication app, Store store)
    {
        // Open route: the newest version published for the app and OS, or null.
        app.MapGet("/api/v1/mobileappversion/getmobileappversion", (int fK_AppID, string oS) =>
            Api.Ok(store.AppVersions.Where(v => v.FK_AppID == fK_AppID && string.Equals(v.OS, oS, StringComparison.OrdinalIgnoreCase)).MaxBy(v => v.VersionNumber)));

        app.MapGet("/api/v1/mobileappversion/getlistmobileappversion", (int fK_AppID) =>
            Api.Ok(store.AppVersions.Where(v => v.FK_AppID == fK_AppID).OrderByDescending(v => v.VersionNumber).ThenBy(v => v.OS).ToList()));

        // Only a support user publishes versions; the number must be above every published one
        // of that app and OS.
        app.MapPost("/api/v1/mobileappversion/addmobileappversion", (AddMobileAppVersionRequest request, HttpContext context) =>
        {
            var user = Api.User(context, store);
            var os = new[] { "Android", "iOS" }.FirstOrDefault(o => string.Equals(o, request.OS, StringComparison.OrdinalIgnoreCase));
            if (!user.IsSupport || os is null || request.FK_AppID <= 0 || string.IsNullOrWhiteSpace(request.VersionName)
                || store.AppVersions.Any(v => v.FK_AppID == request.FK_AppID && v.OS == os && v.VersionNumber >= request.VersionNumber))
            {
                return Api.Ok(false);
            }
            store.AppVersions.Add(new MobileAppVersionResponse
            {
                Id = Guid.NewGuid(), FK_AppID = request.FK_AppID, OS = os, VersionNumber = request.VersionNumber, VersionName = request.VersionName.Trim(),
                NewInThisVersion = request.NewInThisVersion, Description = request.Description, IsMustUpdate = request.IsMustUpdate, CreatedByUser = user.Id,
            });
            return Api.Ok(true);
        });

        app.MapPost("/api/v1/mobileappversion/editmobileappversion", (EditMobileAppVersionRequest request, HttpContext context) =>
        {
            var user = Api.User(context, store);
            var version = store.AppVersions.FirstOrDefault(v => v.Id == request.Id);
            if (!user.IsSupport || version is null) return Api.Ok(false);
            version.NewInThisVersion = request.NewInThisVersion;
            version.Description = request.Description;
            version.IsMustUpdate = request.IsMustUpdate;
            version.UpdatedByUser = user.Id;
            return Api.Ok(true);
        });

        // Open route. Without a session: the app-wide settings. With one: also the user's
        // company's configuration and the user's own settings (saved values over the defaults).
        app.MapGet("/api/v1/mobileconfigurations/getall", (int appID, HttpContext context) =>
        {
            var user = Api.User(context, store);
            var settings = store.MobileSettings.Select(s => Config(context, s.Key, s.Value, "App")).ToList();
            if (user is not null)
            {
                settings.AddRange(store.CompanySettings.GetValueOrDefault(user.CompanyId, []).Select(s => Config(context, s.Key, s.Value, "Company")));
                settings.AddRange(Store.UserSettingDefaults.Select(s => Config(context, s.Key, user.Settings.GetValueOrDefault(s.Key, s.Value), "User")));
            }
            return Api.Ok(settings);
        });

        // A device is one per user, model and platform; its later calls update it.
        app.MapPost("/api/v1/appdevice/insertupdateappdevice", (AppDeviceRequest request, HttpContext context) =>
        {
            var user = Api.User(context, store);
            if (request.FK_UserID != user.Id || string.IsNullOrWhiteSpace(request.DeviceName)) return Api.Ok(false);
            store.AppDevices.RemoveAll(d => d.FK_UserID == request.FK_UserID && d.DeviceName == request.DeviceName && d.Platform == request.Platform);
            store.AppDevices.Add(request);
            return Api.Ok(true);
        });

        // The partner that resells the company's service, or null when it has none.
        app.MapGet("/api/v1/partnerconfig/getpartnerconfigbycompanyid", (int companyID, HttpContext context) =>
        {
            if (!store.CompanyOpenTo(Api.User(context, store), companyID)) return Api.Fail<PartnersConfiguration>(403);
            var partner = store.Partners.GetValueOrDefault(companyID);
            return Api.Ok(partner is null ? null : new PartnersConfiguration { Email = partner.Email, Hotline = partner.Hotline, InAppLogo = Absolute(context, partner.InAppLogo) });
        });
    }

    private static Configuration Config(HttpContext context, string name, string value, string scope) =>
        new() { Name = name, Value = Absolute(context, value), Display = scope };

    /// <summary>
    /// A file this server serves, as a full address the app can load.
    /// </summary>
    public static string Absolute(HttpContext context, string value) =>
        value.StartsWith("/uploads/") ? $"{context.Request.Scheme}://{context.Request.Host}{value}" : value;
}
