/*
 * Builds the template for a centred, tappable label that shows a translated "detail" caption.
 * Tapping it runs the hosting view's DetailRedirectCommand with the current item's OrderNumber.
 */
using PelleNix.Core.Widgets;
using PelleNix.Core.MarkupExtensions;
using PelleNix.Core.Styles;
using PelleNix.Localization;
using SylaLor.Entities.TranslateKeys;
using Microsoft.Maui.Controls.Xaml;

namespace SylaLor.Core.Features;

public partial class FuelSummariesTotalPortrait : ContentView
{
    #region Private methods
    private DataTemplate CreateDetailTemplate()
    {
        return new DataTemplate(() =>
        {
            var detailLabel = new CustomLabel
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                TextColor = AppColors.PrimaryColor
            };
            var translation = new TranslateExtension { Text = "KPI_REPORT_LABEL_DETAIL" };
            detailLabel.SetBinding(Label.TextProperty, ((IMarkupExtension<BindingBase>)translation).ProvideValue(null));

            var detailTap = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
            // The source is this view, so the command is looked up on the view's own
            // BindingContext and not on the item each templated label is bound to.
            detailTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.DetailRedirectCommand", source: this));
            // With no source given, this binds to the templated item's OrderNumber.
            detailTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("OrderNumber"));
            detailLabel.GestureRecognizers.Add(detailTap);

            return detailLabel;
        });
    }
    #endregion
}
