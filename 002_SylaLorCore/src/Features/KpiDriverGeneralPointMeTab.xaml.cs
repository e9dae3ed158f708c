
/*
 * Code-behind for a content view whose UI is declared in XAML.
 */
namespace SylaLor.Core.Features;

public partial class KpiDriverGeneralPointMeTab : ContentView
{
    public KpiDriverGeneralPointMeTab()
    {
        // Builds the XAML-declared children; named elements are null until this runs.
        InitializeComponent();
    }
}
