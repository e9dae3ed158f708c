namespace SylaLor.Core.Features;

/// <summary>
/// The help topics; a tap opens the topic's guide.
/// </summary>
public partial class HelperPortrait : ContentView
{
    public HelperPortrait()
    {
        InitializeComponent();
    }
}
