using System.Globalization;
using System.Text.RegularExpressions;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;

namespace SylaLor.Server.Routes;

/// <summary>
/// IUserService: the user's profile, avatar upload and saved settings; and the uploaded files.
/// </summary>
public static class UserRoutes
{
    public static void Map(WebApplication app, Store store)
    {
        app.MapGet("/api/v1/user/getuserinfomation", (Guid userID, HttpContext context) =>
        {
            var user = store.UserAsSeenBy(Api.User(context, store), userID);
            if (user is null) return Api.Fail<UserInfoResponse>(403);
            var profile = store.ProfileOf(user);
            return Api.Ok(new UserInfoResponse
            {
                UserName = user.UserName, FullName = user.FullName, PhoneNumber = user.PhoneNumber, Email = user.Email, Address = user.Address,
                DateOfBirth = profile.DateOfBirth, GenderId = profile.GenderId, Career = profile.Career, Role = profile.Role,
                ReligionId = profile.ReligionId, Facebook = profile.Facebook,
                AvatarUrl = MobileSettingRoutes.Absolute(context, profile.AvatarUrl ?? store.MobileSettings["UrlAvatarDefault"]),
            });
        });

        // Keeps a PNG or JPEG image and answers where it is served.
        app.MapPost("/api/v1/user/uploadimage", (UploadImageBase64Request request, HttpContext context) =>
        {
            var name = store.KeepPhoto(request.ImageBase64);
            if (name is null) return Api.Fail<ImageFileInfoResponse>(415);
            return Api.Ok(new ImageFileInfoResponse { FileName = request.FileName ?? name, FileUrl = Store.PhotoUrl(context.Request, name), FileSize = store.Uploads[name].Data.Length });
        });

        app.MapGet("/uploads/{name}", (string name) =>
            store.Uploads.TryGetValue(name, out var file) ? Results.File(file.Data, file.ContentType) : Results.NotFound());

        // The profile changes only when it is valid: a full name of 3 letters or more, a
        // Vietnamese phone number and, if given, an e-mail address.
        app.MapPost("/api/v1/user/updateuserinfo", (UpdateUserInfoRequest request, HttpContext context) =>
        {
            var user = store.UserAsSeenBy(Api.User(context, store), request.UserID);
            if (user is null || (request.FullName?.Trim().Length ?? 0) < 3 || !Regex.IsMatch(request.PhoneNumber ?? "", @"^(0|\+84)\d{9}$")
                || !string.IsNullOrEmpty(request.Email) && !Regex.IsMatch(request.Email, @"^[^@\s]+@[^@\s]+\.[^@\s]+$"))
            {
                return Api.Ok(false);
            }
            user.FullName = request.FullName.Trim();
            user.PhoneNumber = request.PhoneNumber;
            user.Email = request.Email;
            user.Address = request.Address;
            var profile = store.ProfileOf(user);
            profile.Apply(request.DateOfBirth, request.GenderId, request.Career, request.Role, request.ReligionId, request.Facebook);
            if (!string.IsNullOrEmpty(request.AvatarUrl)) profile.AvatarUrl = request.AvatarUrl;
            return Api.Ok(true);
        });

        // Saves the listed settings when every one is a known user setting with a value of its
        // kind; otherwise nothing is saved.
        app.MapPost("/api/v1/user/setusersettings", (UserSettingsRequest request, HttpContext context) =>
        {
            var user = store.UserAsSeenBy(Api.User(context, store), request.UserID);
            if (user is null || request.ListUserSettings is not { Count: > 0 } || !request.ListUserSettings.All(s => Store.IsValidUserSetting(s.Name, s.Value)))
            {
                return Api.Ok(false);
            }
            foreach (var setting in request.ListUserSettings) user.Settings[setting.Name] = setting.Value;
            return Api.Ok(true);
        });

        // The user's default map: position, zoom and map type, kept as the MB* user settings.
        app.MapPost("/api/v1/user/setadminusersettings", (AdminUserSettingsRequest request, HttpContext context) =>
        {
            var user = store.UserAsSeenBy(Api.User(context, store), request.FK_UserID);
            if (user is null || Math.Abs(request.Latitude) > 90 || Math.Abs(request.Longitude) > 180 || request.MapZoom is < 1 or > 21 || request.MapType is < 1 or > 5)
            {
                return Api.Ok(false);
            }
            user.Settings["MBLatitude"] = request.Latitude.ToString(CultureInfo.InvariantCulture);
            user.Settings["MBLongitude"] = request.Longitude.ToString(CultureInfo.InvariantCulture);
            user.Settings["MBMapZoom"] = request.MapZoom.ToString();
            user.Settings["MBMapType"] = request.MapType.ToString();
            return Api.Ok(true);
        });
    }
}
