namespace SylaLor.Server;

/// <summary>
/// The vehicle groups' tree (a group's parent, 0 at the top) and the users assigned to each group.
/// </summary>
public partial class Store
{
    public Dictionary<int, int> GroupParents { get; } = [];
    public Dictionary<int, List<Guid>> GroupUsers { get; } = [];

    private void SeedVehicleGroup()
    {
        var hanoi = Users.Where(u => u.CompanyId == 1 && u.UserType != Entities.Enums.UserType.Driver).Select(u => u.Id).ToList();
        Groups.Add(new GroupData { Id = 4, CompanyId = 1, Name = "Xe tải lạnh" });
        GroupParents[4] = 1;
        foreach (var group in Groups) GroupUsers[group.Id] = group.CompanyId == 1 ? [.. hanoi] : [.. Users.Where(u => u.CompanyId == group.CompanyId).Select(u => u.Id)];
        foreach (var vehicle in Vehicles.Where(v => v.HasTemperature)) vehicle.GroupIds.Add(4);
    }

    /// <summary>
    /// The group and every group below it.
    /// </summary>
    public List<int> GroupAndDescendants(int groupId) =>
        [groupId, .. Groups.Where(g => GroupParents.GetValueOrDefault(g.Id) == groupId && g.Id != groupId).SelectMany(g => GroupAndDescendants(g.Id))];
}
