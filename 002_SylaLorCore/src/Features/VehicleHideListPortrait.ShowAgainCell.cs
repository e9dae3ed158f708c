/*
 * Builds a cell template for this view's list: a centered layout with a red close icon, whose tap
 * sends that row's item to a remove command on the view's binding context.
 */
using PelleNix.Core.Widgets;
using SylaLor.Core.Converters;
using SylaLor.Core.Styles;
using SylaLor.Entities.TranslateKeys;
using Microsoft.Maui.Controls;

namespace SylaLor.Core.Features;
public partial class VehicleHideListPortrait : ContentView
{
    private DataTemplate CreateRemoveHideTemplate()
    {
        return new DataTemplate(() =>
        {
            var tapGesture = new TapGestureRecognizer();
            // The source is this view, not the row, so the command is looked up on the view's
            // BindingContext, while each row's own context is its item.
            tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.SendRemoveHideCommand", source: this));
            // "." passes the row's whole item as the parameter.
            tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));

            var layout = new StackLayout
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            // The tap is attached to the layout, so the icon and the space around it both respond.
            layout.GestureRecognizers.Add(tapGesture);

            var closeIcon = new ImageIcon
            {
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };
            closeIcon.SetValue(ImageIcon.IconColorProperty, PelleNix.Core.Styles.AppColors.RedColor);
            closeIcon.SetValue(ImageIcon.IconSizeProperty, PelleNix.Core.Styles.Dimens.ImageIconMd);
            closeIcon.SetValue(ImageIcon.SourceProperty, "ic_close");
            layout.Children.Add(closeIcon);

            return layout;
        });
    }
}
