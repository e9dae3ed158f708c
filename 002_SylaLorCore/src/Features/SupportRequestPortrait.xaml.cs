namespace SylaLor.Core.Features;

/// <summary>
/// The question form of a new support request, bound to SupportRequestViewModel.
/// </summary>
public partial class SupportRequestPortrait : ContentView
{
    public SupportRequestPortrait()
    {
        InitializeComponent();
    }
}
