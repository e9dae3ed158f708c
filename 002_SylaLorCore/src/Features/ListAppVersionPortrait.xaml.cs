namespace SylaLor.Core.Features;

/// <summary>
/// The app's versions, searchable by name or number; a tap opens one to edit.
/// </summary>
public partial class ListAppVersionPortrait : ContentView
{
    public ListAppVersionPortrait()
    {
        InitializeComponent();
    }
}
