namespace SylaLor.Core.Features;

/// <summary>
/// One leg of the directions: from one named waypoint to the next.
/// </summary>
public class DirectionRouteDetailModel
{
    public string Start { get; set; }
    public string End { get; set; }
}
