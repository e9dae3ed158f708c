/*
 * Builds a cell template showing each bound item's StartAddress as a label centered both ways,
 * word-wrapped and filling its cell.
 */
using PelleNix.Core.Widgets;
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace SylaLor.Core.Features;

public partial class SignalLossReportPortrait : ContentView
{
    private static DataTemplate CreateStartAddressTemplate()
    {
        // The factory lambda runs once per realized cell, so every item gets its own label.
        return new DataTemplate(() =>
        {
            CustomLabel customLabel = new CustomLabel();
            customLabel.HorizontalOptions = LayoutOptions.FillAndExpand;
            customLabel.HorizontalTextAlignment = TextAlignment.Center;
            customLabel.LineBreakMode = LineBreakMode.WordWrap;
            // The path string is resolved against each cell's BindingContext at runtime.
            customLabel.SetBinding(Label.TextProperty, "StartAddress");
            customLabel.VerticalOptions = LayoutOptions.FillAndExpand;
            customLabel.VerticalTextAlignment = TextAlignment.Center;
            return customLabel;
        });
    }
}
