namespace SylaLor.Core.Features;

/// <summary>
/// Where a point of the directions comes from: the current position, the map, a vehicle, a
/// search or a landmark, or one of the user's bookmarks and recent places; the list rows reach
/// the view model through the x:Name "root".
/// </summary>
public partial class SelectLocationPortrait : ContentView
{
    public SelectLocationPortrait()
    {
        InitializeComponent();
    }
}
