/*
 * Builds a centered label cell whose text is bound to the binding context's KmOfMechanical value.
 */
using PelleNix.Core.Widgets;
using Microsoft.Maui.Controls;

namespace SylaLor.Core.Features;

public partial class ActivitySummariesPortrait : ContentView
{
    private static object CreateKmOfMechanicalCell()
    {
        var customLabel = new CustomLabel
        {
            HorizontalOptions = LayoutOptions.CenterAndExpand,
        };
        // The format keeps at most five decimals without trailing zeros, so 12.3456789 shows as
        // "12.34568" and 12.0 as "12".
        customLabel.SetBinding(CustomLabel.TextProperty, new Binding("KmOfMechanical", stringFormat: "{0:0.#####}"));
        customLabel.VerticalOptions = LayoutOptions.CenterAndExpand;
        return customLabel;
    }
}
