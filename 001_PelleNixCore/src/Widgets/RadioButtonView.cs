/*
 * Draws a radio button as a ring with an inner dot next to a caption. A tap only ever sets
 * IsChecked to true and then runs ClickCommand. The IsChecked change handler shows or hides the
 * dot and raises CheckedChanged, whether the change came from a tap or from outside, such as a
 * group or a binding. Unchecking therefore has to come from code setting IsChecked to false.
 */
using Microsoft.Maui.Controls.Shapes;
using PelleNix.Core.Styles;
using System.Windows.Input;

namespace PelleNix.Core.Widgets;

/// <summary>
/// A round box with a caption. Tapping it checks it (a checked one stays checked), raises
/// CheckedChanged and runs ClickCommand with CommandParameter. In a RadioButtonGroupView
/// checking one unchecks the others.
/// </summary>
public class RadioButtonView : ContentView
{
    /// <summary>
    /// TwoWay, so a tap's check reaches a bound view model.
    /// </summary>
    public static readonly BindableProperty IsCheckedProperty = BindableProperty.Create(nameof(IsChecked), typeof(bool), typeof(RadioButtonView), false, BindingMode.TwoWay,
        propertyChanged: (bindable, _, _) => ((RadioButtonView)bindable).OnIsCheckedChanged());
    public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(RadioButtonView));
    public static readonly BindableProperty TextColorProperty = BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(RadioButtonView), AppColors.TextPrimaryColor);
    public static readonly BindableProperty ColorProperty = BindableProperty.Create(nameof(Color), typeof(Color), typeof(RadioButtonView), AppColors.PrimaryColor);
    public static readonly BindableProperty CircleColorProperty = BindableProperty.Create(nameof(CircleColor), typeof(Color), typeof(RadioButtonView), AppColors.PrimaryColor);
    public static readonly BindableProperty ClickCommandProperty = BindableProperty.Create(nameof(ClickCommand), typeof(ICommand), typeof(RadioButtonView));
    public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(RadioButtonView));

    /// <summary>
    /// Kept as a field because the checked state changes its visibility after construction; the
    /// ring only follows Color.
    /// </summary>
    private readonly Ellipse dot;

    public event EventHandler CheckedChanged;

    public bool IsChecked { get => (bool)GetValue(IsCheckedProperty); set => SetValue(IsCheckedProperty, value); }
    public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
    public Color TextColor { get => (Color)GetValue(TextColorProperty); set => SetValue(TextColorProperty, value); }
    /// <summary>
    /// The colour of the ring.
    /// </summary>
    public Color Color { get => (Color)GetValue(ColorProperty); set => SetValue(ColorProperty, value); }
    /// <summary>
    /// The colour of the dot that marks a checked box.
    /// </summary>
    public Color CircleColor { get => (Color)GetValue(CircleColorProperty); set => SetValue(CircleColorProperty, value); }
    public ICommand ClickCommand { get => (ICommand)GetValue(ClickCommandProperty); set => SetValue(ClickCommandProperty, value); }
    public object CommandParameter { get => GetValue(CommandParameterProperty); set => SetValue(CommandParameterProperty, value); }

    public RadioButtonView()
    {
        var size = Dimens.ImageIconSm;
        var ring = new Ellipse { WidthRequest = size, HeightRequest = size, StrokeThickness = 2 };
        ring.SetBinding(Shape.StrokeProperty, new Binding(nameof(Color), source: this));
        // Half the ring's size and centred in the same grid cell, so it sits inside the ring. It
        // starts hidden to match the unchecked default, since the change handler does not run for
        // defaults.
        dot = new Ellipse { WidthRequest = size / 2, HeightRequest = size / 2, HorizontalOptions = LayoutOptions.Center, VerticalOptions = LayoutOptions.Center, IsVisible = false };
        dot.SetBinding(Shape.FillProperty, new Binding(nameof(CircleColor), source: this));
        var box = new Grid { VerticalOptions = LayoutOptions.Center, Children = { ring, dot } };

        var caption = new Label { VerticalOptions = LayoutOptions.Center };
        caption.SetBinding(Label.TextProperty, new Binding(nameof(Text), source: this));
        caption.SetBinding(Label.TextColorProperty, new Binding(nameof(TextColor), source: this));

        var layout = new HorizontalStackLayout { Spacing = Dimens.SpacingSm, Children = { box, caption } };
        // The tap is on the whole row, so the caption can be clicked as well as the box.
        layout.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(Click) });
        Content = layout;
    }

    private void Click()
    {
        // Setting true on a button that is already checked changes nothing, so no CheckedChanged
        // is raised, but ClickCommand below still runs.
        IsChecked = true;
        if (ClickCommand?.CanExecute(CommandParameter) == true) ClickCommand.Execute(CommandParameter);
    }

    private void OnIsCheckedChanged()
    {
        dot.IsVisible = IsChecked;
        // Raised for both checking and unchecking; handlers read IsChecked to tell which.
        CheckedChanged?.Invoke(this, EventArgs.Empty);
    }
}
