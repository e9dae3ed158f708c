namespace SylaLor.Core.Features;

/// <summary>
/// The details of directions along a vehicle's route: waypoint spacing, vehicle type, distance,
/// tolls, fuel (norm and price), expenses, the total and the legs; the apply button hands them
/// back to the route tab.
/// </summary>
public partial class DirectionDetailForRoutePortrait : ContentView
{
    public DirectionDetailForRoutePortrait()
    {
        InitializeComponent();
    }
}
