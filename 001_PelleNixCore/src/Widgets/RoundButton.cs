using PelleNix.Core.Styles;

namespace PelleNix.Core.Widgets;

/// <summary>
/// A button with fully rounded ends. It is filled with the primary colour, or, with
/// IsLightModeButtonStyle, white with a primary-coloured border.
/// </summary>
public class RoundButton : Button
{
    public static readonly BindableProperty IsLightModeButtonStyleProperty = BindableProperty.Create(nameof(IsLightModeButtonStyle), typeof(bool), typeof(RoundButton), false,
        propertyChanged: (bindable, _, _) => ((RoundButton)bindable).ApplyStyle());

    public bool IsLightModeButtonStyle { get => (bool)GetValue(IsLightModeButtonStyleProperty); set => SetValue(IsLightModeButtonStyleProperty, value); }

    public RoundButton()
    {
        Padding = new Thickness(Dimens.PaddingSm, 0);
        ApplyStyle();
    }

    protected override void OnSizeAllocated(double width, double height)
    {
        base.OnSizeAllocated(width, height);
        CornerRadius = (int)(height / 2);
    }

    private void ApplyStyle()
    {
        BackgroundColor = IsLightModeButtonStyle ? AppColors.WhiteColor : AppColors.PrimaryColor;
        BorderColor = AppColors.PrimaryColor;
        BorderWidth = IsLightModeButtonStyle ? 1 : 0;
    }
}
