/*
 * Serves the company's vehicle groups from the shared Store's in-memory collections: Groups,
 * GroupParents (group id to parent id, where a missing entry reads as 0), GroupUsers (group id to
 * assigned user ids) and each vehicle's own GroupIds list. Every route checks access to the
 * company through CompanyOpenTo, directly or inside Valid; the routes that change groups also need
 * a permission number. A refused change answers Ok(false), not an error status. Insert and update
 * share Valid, and assign and unassign read their comma-separated group ids through Ids, which
 * turns an unparsable entry into 0. Deleting a group moves its child groups up to its parent and
 * takes the group out of every vehicle.
 */
using SylaLor.Entities.Enums;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;

namespace SylaLor.Server.Routes;

/// <summary>
/// IVehicleGroupService: the company's group tree, the users groups can be assigned to, creating,
/// renaming, moving and deleting groups, and putting vehicles in and out of groups. Changing
/// groups takes permissions 2024 (add), 2025 (edit), 2026 (delete) and 2027 (assign vehicles).
/// </summary>
public static class VehicleGroupRoutes
{
    public static void Map(WebApplication app, Store store)
    {
        // The company's users (drivers aside) with the groups each is assigned to.
        app.MapGet("/api/v1/vehiclegroup/getlistuser", (int companyID, Guid UserID, HttpContext context) =>
        {
            if (!store.CompanyOpenTo(Api.User(context, store), companyID)) return Api.Fail<List<UserVehicleGroupResponse>>(403);
            return Api.Ok(store.Users.Where(u => u.CompanyId == companyID && u.UserType != UserType.Driver).Select(u => new UserVehicleGroupResponse
            {
                PK_UserID = u.Id, UserName = u.UserName, FullName = u.FullName,
                ListVehicleGroupID = store.GroupUsers.Where(g => g.Value.Contains(u.Id)).Select(g => g.Key).Order().ToList(),
            }).ToList());
        });

        // The company's groups, less the excluded ones; with vehicle ids, only groups holding one
        // of those vehicles.
        app.MapPost("/api/v1/vehiclegroup/getlistvehiclegroup", (LoadListVehicleGroupRequest request, HttpContext context) =>
        {
            if (!store.CompanyOpenTo(Api.User(context, store), request.CompanyID)) return Api.Fail<List<VehicleGroupAssignResponse>>(403);
            var vehicles = request.IncludeVehicleIds is { Count: > 0 } ? store.Vehicles.Where(v => request.IncludeVehicleIds.Contains(v.Id)).ToList() : null;
            return Api.Ok(store.Groups
                .Where(g => g.CompanyId == request.CompanyID && request.ExcludeListGroupID?.Contains(g.Id) != true && (vehicles is null || vehicles.Any(v => v.GroupIds.Contains(g.Id))))
                .OrderBy(g => g.Name)
                .Select(g => new VehicleGroupAssignResponse { PK_VehicleGroupID = g.Id, ParentVehicleGroupID = store.GroupParents.GetValueOrDefault(g.Id), Name = g.Name })
                .ToList());
        });

        app.MapPost("/api/v1/vehiclegroup/insertnewgroup", (AddNewVehicleGroupRequest request, HttpContext context) =>
        {
            var user = Api.User(context, store);
            if (!user.Permissions.Contains(2024) || !Valid(store, user, request.CompanyID, 0, request.Name, request.ParentVehicleGroupID, request.ListUserID)) return Api.Ok(false);
            var group = new GroupData { Id = store.Groups.Select(g => g.Id).DefaultIfEmpty().Max() + 1, CompanyId = request.CompanyID, Name = request.Name.Trim() };
            store.Groups.Add(group);
            store.GroupParents[group.Id] = request.ParentVehicleGroupID;
            store.GroupUsers[group.Id] = [.. request.ListUserID.Distinct()];
            return Api.Ok(true);
        });

        app.MapPost("/api/v1/vehiclegroup/updatevehiclegroup", (UpdateVehicleGroupRequest request, HttpContext context) =>
        {
            var user = Api.User(context, store);
            var group = store.Groups.FirstOrDefault(g => g.Id == request.PK_VehicleGroupID && g.CompanyId == request.CompanyID);
            if (!user.Permissions.Contains(2025) || group is null || !Valid(store, user, request.CompanyID, group.Id, request.Name, request.ParentVehicleGroupID, request.ListUserID)) return Api.Ok(false);
            group.Name = request.Name.Trim();
            store.GroupParents[group.Id] = request.ParentVehicleGroupID;
            store.GroupUsers[group.Id] = [.. request.ListUserID.Distinct()];
            return Api.Ok(true);
        });

        // The group's vehicles leave it and its child groups move up to its parent.
        app.MapPost("/api/v1/vehiclegroup/deletegroup", (DeleteVehicleGroupRequest request, HttpContext context) =>
        {
            var user = Api.User(context, store);
            var group = store.Groups.FirstOrDefault(g => g.Id == request.GroupID && g.CompanyId == request.CompanyID);
            if (!user.Permissions.Contains(2026) || group is null || !store.CompanyOpenTo(user, group.CompanyId)) return Api.Ok(false);
            var parent = store.GroupParents.GetValueOrDefault(group.Id);
            foreach (var child in store.GroupParents.Where(p => p.Value == group.Id).Select(p => p.Key).ToList()) store.GroupParents[child] = parent;
            foreach (var vehicle in store.Vehicles) vehicle.GroupIds.Remove(group.Id);
            store.Groups.Remove(group);
            store.GroupParents.Remove(group.Id);
            store.GroupUsers.Remove(group.Id);
            return Api.Ok(true);
        });

        // Where the company keeps a vehicle in one group only, assigning moves it out of its others.
        app.MapPost("/api/v1/vehiclegroup/assignvehicle", (AddVehicleToGroupRequest request, HttpContext context) =>
        {
            var user = Api.User(context, store);
            var groups = Ids(request.GroupIDs);
            var vehicles = (request.ListOfVehicleIDs ?? []).Select(id => store.Vehicles.FirstOrDefault(v => v.Id.ToString() == id && v.CompanyId == request.CompanyID)).ToList();
            var single = store.CompanySettings.GetValueOrDefault(request.CompanyID)?.GetValueOrDefault("EnableOneVehicleInMultiGroup") != "True";
            if (!user.Permissions.Contains(2027) || !store.CompanyOpenTo(user, request.CompanyID) || groups.Count == 0 || single && groups.Count > 1 || vehicles.Count == 0 || vehicles.Contains(null)
                || !groups.All(id => store.Groups.Any(g => g.Id == id && g.CompanyId == request.CompanyID)))
            {
                return Api.Ok(false);
            }
            foreach (var vehicle in vehicles)
            {
                if (single) vehicle.GroupIds.Clear();
                vehicle.GroupIds.AddRange(groups.Except(vehicle.GroupIds));
            }
            return Api.Ok(true);
        });

        app.MapPost("/api/v1/vehiclegroup/unassignvehicle", (DeleteVehicleFromGroupRequest request, HttpContext context) =>
        {
            var user = Api.User(context, store);
            var groups = Ids(request.GroupIDs);
            var vehicles = store.Vehicles.Where(v => request.ListVehicleID?.Contains(v.Id) == true && v.CompanyId == request.CompanyID).ToList();
            if (!user.Permissions.Contains(2027) || !store.CompanyOpenTo(user, request.CompanyID) || groups.Count == 0 || !vehicles.Any(v => v.GroupIds.Intersect(groups).Any()))
            {
                return Api.Ok(false);
            }
            foreach (var vehicle in vehicles) vehicle.GroupIds.RemoveAll(groups.Contains);
            return Api.Ok(true);
        });
    }

    /// <summary>
    /// A group's new name, parent and users: the name is unique in the company, the parent is
    /// another of its groups and not below the group itself, and at least one company user is
    /// assigned.
    /// </summary>
    private static bool Valid(Store store, UserData user, int companyId, int groupId, string name, int parentId, List<Guid> users) =>
        store.CompanyOpenTo(user, companyId) && !string.IsNullOrWhiteSpace(name)
        && !store.Groups.Any(g => g.CompanyId == companyId && g.Id != groupId && string.Equals(g.Name, name.Trim(), StringComparison.OrdinalIgnoreCase))
        && (parentId == 0 || store.Groups.Any(g => g.Id == parentId && g.CompanyId == companyId) && (groupId == 0 || !store.GroupAndDescendants(groupId).Contains(parentId)))
        && users is { Count: > 0 } && users.All(id => store.Users.Any(u => u.Id == id && u.CompanyId == companyId));

    private static List<int> Ids(string list) =>
        (list ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries).Select(s => int.TryParse(s, out var id) ? id : 0).Distinct().ToList();
}
