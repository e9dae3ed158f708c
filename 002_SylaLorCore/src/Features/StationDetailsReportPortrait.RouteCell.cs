/*
 * Builds a data template for a tappable route label: each item shows a localized caption, and a
 * tap runs the page's route command with that item's order number.
 */
using PelleNix.Core.Styles;
using PelleNix.Core.Widgets;
using PelleNix.Localization;
using Microsoft.Maui.Controls.Xaml;

namespace SylaLor.Core.Features;
public partial class StationDetailsReportPortrait : ContentView
{
    private DataTemplate CreateRouteButtonTemplate()
    {
        return new DataTemplate(() =>
        {
            var routeLabel = new CustomLabel
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                TextColor = AppColors.PrimaryColor
            };
            var translate = new TranslateExtension { Text = "STATIONDETAILS_LABEL_ROUTEBTN" };
            // The translate extension supplies a binding, so the caption comes from the
            // localization source.
            routeLabel.SetBinding(Label.TextProperty, ((IMarkupExtension<BindingBase>)translate).ProvideValue(null));

            var tapGesture = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
            // The source is this view, so the command comes from the page's binding context, not
            // the item's.
            tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.PushToViewRouteCommand", source: this));
            // No source is given, so OrderNumber is read from the list item.
            tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("OrderNumber"));
            routeLabel.GestureRecognizers.Add(tapGesture);

            return routeLabel;
        });
    }
}
