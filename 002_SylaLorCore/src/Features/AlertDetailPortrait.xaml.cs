namespace SylaLor.Core.Features;

/// <summary>
/// The alert's facts and its handling, bound to AlertDetailViewModel.
/// </summary>
public partial class AlertDetailPortrait : ContentView
{
    public AlertDetailPortrait()
    {
        InitializeComponent();
    }
}
