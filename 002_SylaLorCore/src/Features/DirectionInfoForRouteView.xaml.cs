/*
 * Code-behind for a StackLayout whose children are declared in XAML.
 */
using SylaLor.Core.Styles;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Layouts;

namespace SylaLor.Core.Features;

public partial class DirectionInfoForRouteView : StackLayout
{
    /// <summary>
    /// Without InitializeComponent, the XAML content is never loaded.
    /// </summary>
    public DirectionInfoForRouteView() => InitializeComponent();
}
