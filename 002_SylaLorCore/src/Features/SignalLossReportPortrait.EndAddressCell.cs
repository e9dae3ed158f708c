/*
 * Defines the cell template for the end-address column of the signal-loss report's portrait view,
 * where each generated label is centered, word-wrapped and bound to the item's EndAddress.
 */
using PelleNix.Core;
using PelleNix.Core.Widgets;
using PelleNix.Entities;
using PelleNix.Localization;
using SylaLor.Entities;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using Microsoft.Maui.Controls.Shapes;

namespace SylaLor.Core.Features
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SignalLossReportPortrait : ContentView
    {
        /// <summary>
        /// Being static, this one template is shared by every instance of the view, while its
        /// factory runs once for each cell created, so each cell gets its own label.
        /// </summary>
        private static readonly DataTemplate EndAddressTemplate = new DataTemplate(() =>
        {
            var label = new CustomLabel
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = Microsoft.Maui.TextAlignment.Center,
                LineBreakMode = Microsoft.Maui.LineBreakMode.WordWrap,
                VerticalOptions = LayoutOptions.FillAndExpand,
                VerticalTextAlignment = Microsoft.Maui.TextAlignment.Center
            };
            // The path is a plain string resolved against the cell's binding context at runtime,
            // so if the property is renamed the label stays empty and no compile error is raised.
            label.SetBinding(Microsoft.Maui.Controls.Label.TextProperty, "EndAddress");
            return label;
        });
    }
}
