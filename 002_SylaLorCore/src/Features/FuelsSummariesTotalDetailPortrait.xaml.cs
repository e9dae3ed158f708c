namespace SylaLor.Core.Features;

/// <summary>
/// One vehicle's fuel totals over the report's range; the values come from the page's view model.
/// </summary>
public partial class FuelsSummariesTotalDetailPortrait : ContentView
{
    public FuelsSummariesTotalDetailPortrait()
    {
        InitializeComponent();
    }
}
