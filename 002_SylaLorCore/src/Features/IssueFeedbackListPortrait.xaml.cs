namespace SylaLor.Core.Features;

/// <summary>
/// The tickets to rate, each with its stars, feedback and pictures, and one send button.
/// </summary>
public partial class IssueFeedbackListPortrait : ContentView
{
    public IssueFeedbackListPortrait()
    {
        InitializeComponent();
    }
}
