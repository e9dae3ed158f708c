/*
 * Builds a cell template that shows each bound item's StartAddress as a centered, word-wrapped
 * label filling its cell.
 */
using PelleNix.Core.Widgets;
using Microsoft.Maui.Controls;
using Syncfusion.Maui.ListView;

namespace SylaLor.Core.Features;

public partial class TemperatureReportPortrait : ContentView
{
    private static DataTemplate CreateStartAddressTemplate()
    {
        // The factory builds a new label each time a cell is created, so no label is shared
        // between items.
        return new DataTemplate(() =>
        {
            var label = new CustomLabel
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                LineBreakMode = LineBreakMode.WordWrap,
                VerticalOptions = LayoutOptions.FillAndExpand,
                VerticalTextAlignment = TextAlignment.Center
            };
            // The path is a plain string, so a renamed StartAddress property leaves the label
            // blank instead of failing at compile time.
            label.SetBinding(Label.TextProperty, "StartAddress");
            return label;
        });
    }
}
