/*
 * Builds the chart icon shown in each temperature report row; tapping it runs the portrait's
 * PushToChartCommand with that row's order number.
 */
namespace SylaLor.Core.Features;

using PelleNix.Core.Styles;
using PelleNix.Core.Widgets;
using Microsoft.Maui.Controls;

public partial class TemperatureReportPortrait : ContentView
{
    /// <summary>
    /// Returns a fresh icon on each call, so each row gets its own gesture recognizer.
    /// </summary>
    private object LoadDataTemplate()
    {
        var imageIcon = new ImageIcon();
        imageIcon.SetValue(View.HorizontalOptionsProperty, LayoutOptions.CenterAndExpand);
        imageIcon.SetValue(ImageIcon.IconColorProperty, AppColors.PrimaryColor);
        imageIcon.SetValue(ImageIcon.IconSizeProperty, Dimens.ImageIconMd);
        imageIcon.SetValue(ImageIcon.SourceProperty, "ic_camera_chart");
        imageIcon.SetValue(View.VerticalOptionsProperty, LayoutOptions.CenterAndExpand);

        var tapGestureRecognizer = new TapGestureRecognizer();
        // The command binds through this view's BindingContext, because the icon's own context is
        // the row item and not the page's view model.
        tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.PushToChartCommand", source: this));
        // Has no source, so it resolves against the row item it is shown for.
        tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("OrderNumber"));
        tapGestureRecognizer.NumberOfTapsRequired = 1;
        imageIcon.GestureRecognizers.Add(tapGestureRecognizer);

        return imageIcon;
    }
}
