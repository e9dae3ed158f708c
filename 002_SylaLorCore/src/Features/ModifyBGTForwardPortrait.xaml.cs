namespace SylaLor.Core.Features;

/// <summary>
/// The forwarding registration form of one vehicle.
/// </summary>
public partial class ModifyBGTForwardPortrait : ContentView
{
    public ModifyBGTForwardPortrait()
    {
        InitializeComponent();
    }
}
