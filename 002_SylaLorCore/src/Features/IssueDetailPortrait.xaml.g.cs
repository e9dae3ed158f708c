using PelleNix.Core.MarkupExtensions;
using PelleNix.Core.Styles;
using SylaLor.Core.Styles;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Layouts;

namespace SylaLor.Core.Features
{
    public partial class IssueDetailPortrait : ContentView
    {
        private DataTemplate CreateIssueImageTemplate()
        {
            return new DataTemplate(() =>
            {
                var margin = new EdgeInsetsExtension
                {
                    Horizontal = Dimens.PaddingSm
                };

                var grid = new Grid
                {
                    Margin = (Thickness)((IMarkupExtension)margin).ProvideValue(null),
                    ColumnDefinitions = new ColumnDefinitionCollection
                    {
                        new ColumnDefinition(GridLength.Star)
                    },
                    ColumnSpacing = Dimens.NoSpacing
                };
                FlexLayout.SetBasis(grid, new FlexBasis(0.333f, true));

                var tapGestureRecognizer = new TapGestureRecognizer
                {
                    NumberOfTapsRequired = 1
                };
                tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.ViewImageCommand", source: root));
                tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                grid.GestureRecognizers.Add(tapGestureRecognizer);

                var image = new Image
                {
                    Margin = Dimens.NoMargin,
                    Aspect = Aspect.AspectFill,
                    HeightRequest = GpsDimens.SupportIssueImageHeightRequest,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.CenterAndExpand
                };
                Grid.SetColumn(image, 0);
                image.SetBinding(Image.SourceProperty, new Binding("."));

                grid.Children.Add(image);

                return grid;
            });
        }
    }
}
