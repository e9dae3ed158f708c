/*
 * Code-behind for a XAML ContentView whose constructor only loads its markup-defined layout.
 */
using SylaLor.Core.Styles;

namespace SylaLor.Core.Features;

public partial class KpiDriverDayPortrait : ContentView
{
    public KpiDriverDayPortrait()
    {
        InitializeComponent();
    }
}
