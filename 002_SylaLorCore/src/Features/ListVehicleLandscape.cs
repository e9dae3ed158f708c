namespace SylaLor.Core.Features;

/// <summary>
/// The vehicle list in landscape: the portrait layout, which fills either width.
/// </summary>
public class ListVehicleLandscape : ListVehiclePortrait
{
}
