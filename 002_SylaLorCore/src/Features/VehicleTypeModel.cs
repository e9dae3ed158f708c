namespace SylaLor.Core.Features;

/// <summary>
/// A vehicle type the directions can be worked out for (its icon and name).
/// </summary>
public class VehicleTypeModel
{
    public int Id { get; set; }
    public string Name { get; set; }
    public string IconType { get; set; }
}
