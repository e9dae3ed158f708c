/*
 * Registers the landmark endpoints, each of which reads the store passed to Map. The group lists
 * find the asked user through store.UserAsSeenBy, answer 403 when that gives null, and then merge
 * each group with that user's saved view. Saving a view turns off names and bounds whenever the
 * group is hidden. The landmark queries turn a comma list into ids, with entries that don't parse
 * becoming 0. Landmarks without a polygon are treated as points, and those with one as boundaries.
 */
using System.Globalization;
using Microsoft.AspNetCore.Mvc;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;

namespace SylaLor.Server.Routes;

/// <summary>
/// ILandmarkService: the user's landmark groups and system categories with what the map shows of
/// each, the landmarks of chosen groups or categories, and boundary polygons.
/// </summary>
public static class LandmarkRoutes
{
    public static void Map(WebApplication app, Store store)
    {
        app.MapGet("/api/v1/userlandmarkgroup/getalllandmarkgroupbyuserid", (Guid userId, HttpContext context) =>
        {
            var user = store.UserAsSeenBy(Api.User(context, store), userId);
            if (user is null) return Api.Fail<List<UserLandmarkGroupRespone>>(403);
            return Api.Ok(Groups(store, user, store.LandmarkGroups.Where(g => !g.IsSystem && g.CompanyId == user.CompanyId)));
        });

        app.MapGet("/api/v1/landmarkcategory/getalllandmarkcategorybyuserid", (Guid userId, HttpContext context) =>
        {
            var user = store.UserAsSeenBy(Api.User(context, store), userId);
            if (user is null) return Api.Fail<List<UserLandmarkGroupRespone>>(403);
            return Api.Ok(Groups(store, user, store.LandmarkGroups.Where(g => g.IsSystem)));
        });

        // Saves what the user's map shows of one group or category; a hidden group shows neither
        // names nor bounds.
        app.MapPost("/api/v1/configvisiblegrouplandmark/insertconfigvisiblegrouplandmark", (UserLandmarkGroupRequest request, HttpContext context) =>
        {
            var user = store.UserAsSeenBy(Api.User(context, store), request.FK_UserID);
            var group = store.LandmarkGroups.FirstOrDefault(g => g.Id == request.FK_LandmarkGroupID && g.IsSystem == request.IsSystem);
            if (user is null || group is null || !group.IsSystem && group.CompanyId != user.CompanyId) return Api.Ok(false);
            store.LandmarkGroupViews[(user.Id, group.Id)] = new LandmarkGroupView(request.IsVisible, request.IsVisible && request.IsDisplayName, request.IsVisible && request.IsDisplayBound);
            return Api.Ok(true);
        });

        app.MapGet("/api/v1/landmark/getlandmarkbygroupid", (string listLandmarksGroupID, HttpContext context) =>
        {
            var user = Api.User(context, store);
            var ids = Ids(listLandmarksGroupID);
            return Api.Ok(store.Landmarks.Where(l => l.CompanyId == user.CompanyId && l.Polygon.Count == 0 && ids.Contains(l.GroupId)).Select(Response).ToList());
        });

        app.MapGet("/api/v1/landmark/getlandmarkbycategory", (string listLandmarksCategory, HttpContext context) =>
        {
            var ids = Ids(listLandmarksCategory);
            return Api.Ok(store.Landmarks.Where(l => l.CompanyId == 0 && l.Polygon.Count == 0 && ids.Contains(l.GroupId)).Select(Response).ToList());
        });

        // The system's boundaries and the user's company's ones, of the asked catalogue.
        app.MapGet("/api/v1/landmark/polygon", ([FromQuery(Name = "FK_LandmarkCatalogueID")] int catalogueId, HttpContext context) =>
        {
            var user = Api.User(context, store);
            return Api.Ok(store.Landmarks.Where(l => l.CatalogueId == catalogueId && l.Polygon.Count > 0 && (l.CompanyId == 0 || l.CompanyId == user.CompanyId)).Select(Response).ToList());
        });
    }

    private static List<UserLandmarkGroupRespone> Groups(Store store, UserData user, IEnumerable<LandmarkGroupData> groups) =>
        groups.Select(g =>
        {
            var view = store.ViewOf(user.Id, g);
            return new UserLandmarkGroupRespone
            {
                PK_LandmarksGroupID = g.Id, Name = g.Name, IsSystem = g.IsSystem,
                IsVisible = view.IsVisible, IsDisplayName = view.IsDisplayName, IsDisplayBound = view.IsDisplayBound,
            };
        }).ToList();

    private static List<int> Ids(string list) =>
        (list ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries).Select(s => int.TryParse(s, out var id) ? id : 0).ToList();

    public static LandmarkResponse Response(LandmarkData l) => new()
    {
        PK_LandmarkID = l.Id, FK_LandmarksGroupID = l.GroupId, Name = l.Name, Address = l.Address,
        Latitude = l.Lat, Longitude = l.Lng, Radius = l.Radius,
        Polygon = string.Join(";", l.Polygon.Select(p => string.Create(CultureInfo.InvariantCulture, $"{p.Lat},{p.Lng}"))),
    };
}
