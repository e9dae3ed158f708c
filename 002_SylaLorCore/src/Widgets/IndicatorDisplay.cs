using Microsoft.Maui.Controls.Shapes;
using PelleNix.Core.Styles;

namespace SylaLor.Core.Widgets;

/// <summary>
/// The round marker shown in front of each indicator reading of a vehicle row.
/// </summary>
public class IndicatorDisplay : ContentView
{
    public IndicatorDisplay()
    {
        Content = new Ellipse
        {
            Fill = AppColors.PrimaryColor,
            WidthRequest = Dimens.ImageIconXs,
            HeightRequest = Dimens.ImageIconXs,
            HorizontalOptions = LayoutOptions.Center,
            VerticalOptions = LayoutOptions.Center
        };
    }
}
