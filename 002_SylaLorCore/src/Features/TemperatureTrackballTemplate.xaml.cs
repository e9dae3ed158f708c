/*
 * Code-behind for a XAML data template; the constructor loads its markup through
 * InitializeComponent.
 */
using PelleNix.Core.Styles;
using PelleNix.Core.Widgets;

namespace SylaLor.Core.Features;

public partial class TemperatureTrackballTemplate : DataTemplate
{
    public TemperatureTrackballTemplate()
    {
        InitializeComponent();
    }
}
