/*
 * Shows a status text and a speed as two caption labels in one StackLayout. Both labels bind with
 * this control as their source, so they follow StatusText, TextColor and Speed whatever
 * BindingContext the control inherits, and Speed passes through SpeedConverter. IsTableUi only
 * switches the orientation of the stack.
 */
using PelleNix.Core.Styles;

namespace SylaLor.Core.Widgets;

/// <summary>
/// A vehicle's state: its StatusText in TextColor and its Speed in km/h, one under the other, or
/// side by side in the table layout (IsTableUi).
/// </summary>
public class CarStatus : ContentView
{
    public static readonly BindableProperty StatusTextProperty = BindableProperty.Create(nameof(StatusText), typeof(string), typeof(CarStatus));
    public static readonly BindableProperty SpeedProperty = BindableProperty.Create(nameof(Speed), typeof(double), typeof(CarStatus), 0d);
    public static readonly BindableProperty TextColorProperty = BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(CarStatus), AppColors.TextPrimaryColor);
    /// <summary>
    /// Fires only when the value changes; the default false matches the StackLayout's default
    /// vertical orientation, so no initial switch is needed.
    /// </summary>
    public static readonly BindableProperty IsTableUiProperty = BindableProperty.Create(nameof(IsTableUi), typeof(bool), typeof(CarStatus), false,
        propertyChanged: (bindable, _, newValue) => ((CarStatus)bindable).layout.Orientation = (bool)newValue ? StackOrientation.Horizontal : StackOrientation.Vertical);

    private readonly StackLayout layout = new() { Spacing = Dimens.SpacingXs };

    public string StatusText { get => (string)GetValue(StatusTextProperty); set => SetValue(StatusTextProperty, value); }
    public double Speed { get => (double)GetValue(SpeedProperty); set => SetValue(SpeedProperty, value); }
    public Color TextColor { get => (Color)GetValue(TextColorProperty); set => SetValue(TextColorProperty, value); }
    public bool IsTableUi { get => (bool)GetValue(IsTableUiProperty); set => SetValue(IsTableUiProperty, value); }

    public CarStatus()
    {
        var status = new Label { FontSize = Dimens.TextCaption, LineBreakMode = LineBreakMode.TailTruncation };
        status.SetBinding(Label.TextProperty, new Binding(nameof(StatusText), source: this));
        status.SetBinding(Label.TextColorProperty, new Binding(nameof(TextColor), source: this));

        // The speed keeps a fixed secondary color; TextColor colors only the status.
        var speed = new Label { FontSize = Dimens.TextCaption, TextColor = AppColors.TextSecondaryColor };
        speed.SetBinding(Label.TextProperty, new Binding(nameof(Speed), source: this, converter: AppConverters.SpeedConverter));

        // The status always comes first: on top, or on the left in the table layout.
        layout.Children.Add(status);
        layout.Children.Add(speed);
        Content = layout;
    }
}
