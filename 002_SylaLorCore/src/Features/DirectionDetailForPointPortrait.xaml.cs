namespace SylaLor.Core.Features;

/// <summary>
/// The details of directions between two points: vehicle type, distance, tolls, fuel (norm and
/// price, worked out again on demand), the total and the legs; the apply button hands them back
/// to the points tab.
/// </summary>
public partial class DirectionDetailForPointPortrait : ContentView
{
    public DirectionDetailForPointPortrait()
    {
        InitializeComponent();
    }
}
