/*
 * Builds the look of one hide-status list entry in code: a stack holding one label that shows the
 * entry's PrivateCode in its Color. Tapping the entry runs the view's edit command with that entry
 * as the argument.
 */
using PelleNix.Core.Styles;
using PelleNix.Core.Widgets;
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace SylaLor.Core.Features
{
    public partial class VehicleHideListPortrait : ContentView
    {
        public VehicleHideListPortrait()
        {
            InitializeComponent();
        }

        private View LoadHideStatusItemTemplate()
        {
            var itemLayout = new StackLayout();

            var tapGesture = new TapGestureRecognizer();
            // The source is this view, not the entry, so the command comes from the view's own
            // BindingContext, while the label bindings read from the entry.
            tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.GotoEditHideStatusCommand", source: this));
            // "." passes the whole bound entry as the command parameter.
            tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            itemLayout.GestureRecognizers.Add(tapGesture);

            var codeLabel = new CustomLabel
            {
                Margin = new Thickness(Dimens.MarginXs, 0, 0, 0),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalOptions = LayoutOptions.FillAndExpand,
                VerticalTextAlignment = TextAlignment.Center
            };
            codeLabel.SetBinding(Label.TextProperty, new Binding("PrivateCode"));
            codeLabel.SetBinding(Label.TextColorProperty, new Binding("Color"));
            itemLayout.Children.Add(codeLabel);

            return itemLayout;
        }
    }
}
