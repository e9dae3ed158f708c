/*
 * Builds a cell template for a portrait temperature report that shows each row's end address as
 * centred, word-wrapped text.
 */
using PelleNix.Core.Widgets;
using LayoutOptions = Microsoft.Maui.Controls.LayoutOptions;

namespace SylaLor.Core.Features
{
    public partial class TemperatureReportPortrait : ContentView
    {
        private static DataTemplate CreateEndAddressTemplate()
        {
            // The factory runs for each cell created from this template, so no two cells share one
            // label.
            return new DataTemplate(() =>
            {
                var label = new CustomLabel()
                {
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HorizontalTextAlignment = TextAlignment.Center,
                    LineBreakMode = LineBreakMode.WordWrap,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalTextAlignment = TextAlignment.Center,
                };
                // The string path is resolved at run time against each cell's BindingContext, so
                // renaming EndAddress on the row type will not be caught by the compiler.
                label.SetBinding(Label.TextProperty, new Binding("EndAddress"));
                return label;
            });
        }
    }
}
