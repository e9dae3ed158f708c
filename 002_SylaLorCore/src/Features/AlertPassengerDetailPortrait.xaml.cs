namespace SylaLor.Core.Features;

/// <summary>
/// The passenger alert's facts and its handling, bound to AlertPassengerDetailViewModel.
/// </summary>
public partial class AlertPassengerDetailPortrait : ContentView
{
    public AlertPassengerDetailPortrait()
    {
        InitializeComponent();
    }
}
