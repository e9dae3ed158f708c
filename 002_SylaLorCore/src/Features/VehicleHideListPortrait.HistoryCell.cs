/*
 * Builds the template for a hide-history cell: a centered stack with a green history icon that,
 * when tapped, runs the page's history command with the row's item as its parameter.
 */
using SylaLor.Core.Styles;

namespace SylaLor.Core.Features;

public partial class VehicleHideListPortrait : ContentView
{
    private DataTemplate CreateHideHistoryTemplate()
    {
        // The factory runs once for each cell created, so every cell gets its own layout, tap
        // recognizer and icon.
        return new DataTemplate(() =>
        {
            var historyLayout = new StackLayout
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };

            var historyTap = new TapGestureRecognizer();
            // The source is this view, not the cell, so the command comes from the page's
            // BindingContext rather than from the row item.
            historyTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.GotoHideHistoryCommand", source: this));
            // The path "." passes the whole row item as the command parameter.
            historyTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            historyLayout.GestureRecognizers.Add(historyTap);

            var historyIcon = new PelleNix.Core.Widgets.ImageIcon
            {
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };
            historyIcon.SetValue(PelleNix.Core.Widgets.ImageIcon.IconColorProperty, PelleNix.Core.Styles.AppColors.GreenColor);
            historyIcon.SetValue(PelleNix.Core.Widgets.ImageIcon.IconSizeProperty, PelleNix.Core.Styles.Dimens.ImageIconMd);
            historyIcon.SetValue(PelleNix.Core.Widgets.ImageIcon.SourceProperty, "ic_history");
            historyLayout.Children.Add(historyIcon);

            return historyLayout;
        });
    }

}
