namespace SylaLor.Core.Features;

/// <summary>
/// The vehicles and their forwarding registration, filtered by text and by state.
/// </summary>
public partial class BGTForwardPortrait : ContentView
{
    public BGTForwardPortrait()
    {
        InitializeComponent();
    }
}
