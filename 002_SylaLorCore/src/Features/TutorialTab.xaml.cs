namespace SylaLor.Core.Features;

/// <summary>
/// The driver sign-in guide: the steps of a remote card swipe.
/// </summary>
public partial class TutorialTab : ContentView
{
    public TutorialTab()
    {
        InitializeComponent();
    }
}
