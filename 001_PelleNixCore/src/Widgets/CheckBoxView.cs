/*
 * Draws a checkbox as a Border holding a tick label, next to a caption, with both bound back to
 * the view's own properties. A tap on the row goes through Toggle, which flips IsChecked and
 * notifies listeners. Changes to IsChecked and Type route to UpdateBox, which redraws the mark and
 * the box shape. The remaining colour and size properties reach the child views through bindings
 * set in the constructor.
 */
using PelleNix.Core.Styles;
using System.Windows.Input;

namespace PelleNix.Core.Widgets;

/// <summary>
/// A tappable box with a caption. Tapping toggles IsChecked (unless IsDisabled), raises
/// CheckChanged and runs CheckChangedCommand with CommandParameter, or with IsChecked when no
/// parameter is set.
/// </summary>
public class CheckBoxView : ContentView
{
    /// <summary>
    /// Only Text hides the box. Check, Radio, Circle and Switch give it a round outline, and the
    /// other values keep a box with radius 2.
    /// </summary>
    public enum CheckType
    {
        Check,
        CheckBox,
        Square,
        Text,
        Image,
        Radio,
        Switch,
        Circle
    }

    /// <summary>
    /// TwoWay by default, so a tap writes the new state back to a bound source.
    /// </summary>
    public static readonly BindableProperty IsCheckedProperty = BindableProperty.Create(nameof(IsChecked), typeof(bool), typeof(CheckBoxView), false, BindingMode.TwoWay,
        propertyChanged: (bindable, _, _) => ((CheckBoxView)bindable).UpdateBox());
    public static readonly BindableProperty IsDisabledProperty = BindableProperty.Create(nameof(IsDisabled), typeof(bool), typeof(CheckBoxView), false);
    public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(CheckBoxView));
    public static readonly BindableProperty TextColorProperty = BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(CheckBoxView), AppColors.TextPrimaryColor);
    public static readonly BindableProperty TypeProperty = BindableProperty.Create(nameof(Type), typeof(CheckType), typeof(CheckBoxView), CheckType.Check,
        propertyChanged: (bindable, _, _) => ((CheckBoxView)bindable).UpdateBox());
    public static readonly BindableProperty ColorProperty = BindableProperty.Create(nameof(Color), typeof(Color), typeof(CheckBoxView), AppColors.PrimaryColor);
    public static readonly BindableProperty IconColorProperty = BindableProperty.Create(nameof(IconColor), typeof(Color), typeof(CheckBoxView), AppColors.PrimaryColor);
    public static readonly BindableProperty BorderColorProperty = BindableProperty.Create(nameof(BorderColor), typeof(Color), typeof(CheckBoxView), AppColors.PrimaryColor);
    public static readonly BindableProperty BoxBackgroundColorProperty = BindableProperty.Create(nameof(BoxBackgroundColor), typeof(Color), typeof(CheckBoxView), AppColors.WhiteColor);
    public static readonly BindableProperty BoxSizeRequestProperty = BindableProperty.Create(nameof(BoxSizeRequest), typeof(double), typeof(CheckBoxView), Dimens.BoxSizeRequest);
    public static readonly BindableProperty CheckChangedCommandProperty = BindableProperty.Create(nameof(CheckChangedCommand), typeof(ICommand), typeof(CheckBoxView));
    public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(CheckBoxView));
    /// <summary>
    /// The new value is copied into InputTransparent, which is what actually blocks the tap.
    /// </summary>
    public static readonly BindableProperty IsInputTransparentProperty = BindableProperty.Create(nameof(IsInputTransparent), typeof(bool), typeof(CheckBoxView), false,
        propertyChanged: (bindable, _, newValue) => ((CheckBoxView)bindable).InputTransparent = (bool)newValue);

    private readonly Label mark = new() { HorizontalTextAlignment = TextAlignment.Center, VerticalTextAlignment = TextAlignment.Center };
    /// <summary>
    /// Null until the constructor assigns it, which UpdateBox checks for.
    /// </summary>
    private readonly Border box;

    /// <summary>
    /// Raised only from Toggle, so setting IsChecked in code or through a binding does not raise
    /// it.
    /// </summary>
    public event EventHandler CheckChanged;

    public bool IsChecked { get => (bool)GetValue(IsCheckedProperty); set => SetValue(IsCheckedProperty, value); }
    public bool IsDisabled { get => (bool)GetValue(IsDisabledProperty); set => SetValue(IsDisabledProperty, value); }
    public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
    public Color TextColor { get => (Color)GetValue(TextColorProperty); set => SetValue(TextColorProperty, value); }
    public CheckType Type { get => (CheckType)GetValue(TypeProperty); set => SetValue(TypeProperty, value); }
    public Color Color { get => (Color)GetValue(ColorProperty); set => SetValue(ColorProperty, value); }
    public Color IconColor { get => (Color)GetValue(IconColorProperty); set => SetValue(IconColorProperty, value); }
    public Color BorderColor { get => (Color)GetValue(BorderColorProperty); set => SetValue(BorderColorProperty, value); }
    public Color BoxBackgroundColor { get => (Color)GetValue(BoxBackgroundColorProperty); set => SetValue(BoxBackgroundColorProperty, value); }
    public double BoxSizeRequest { get => (double)GetValue(BoxSizeRequestProperty); set => SetValue(BoxSizeRequestProperty, value); }
    public ICommand CheckChangedCommand { get => (ICommand)GetValue(CheckChangedCommandProperty); set => SetValue(CheckChangedCommandProperty, value); }
    public object CommandParameter { get => GetValue(CommandParameterProperty); set => SetValue(CommandParameterProperty, value); }
    /// <summary>
    /// When true the box ignores taps, so a tap reaches the view around it instead.
    /// </summary>
    public bool IsInputTransparent { get => (bool)GetValue(IsInputTransparentProperty); set => SetValue(IsInputTransparentProperty, value); }

    public CheckBoxView()
    {
        mark.SetBinding(Label.TextColorProperty, new Binding(nameof(IconColor), source: this));
        box = new Border { Content = mark, VerticalOptions = LayoutOptions.Center, StrokeThickness = 1 };
        box.SetBinding(Border.StrokeProperty, new Binding(nameof(BorderColor), source: this));
        box.SetBinding(BackgroundColorProperty, new Binding(nameof(BoxBackgroundColor), source: this));
        box.SetBinding(WidthRequestProperty, new Binding(nameof(BoxSizeRequest), source: this));
        box.SetBinding(HeightRequestProperty, new Binding(nameof(BoxSizeRequest), source: this));

        var caption = new Label { VerticalOptions = LayoutOptions.Center };
        caption.SetBinding(Label.TextProperty, new Binding(nameof(Text), source: this));
        caption.SetBinding(Label.TextColorProperty, new Binding(nameof(TextColor), source: this));

        // The tap recognizer sits on the whole row, so tapping the caption toggles the box as
        // well.
        var layout = new HorizontalStackLayout { Spacing = Dimens.SpacingSm, Children = { box, caption } };
        layout.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(Toggle) });
        Content = layout;
        // Property defaults raise no change callback, so the box is drawn here once for the
        // initial state.
        UpdateBox();
    }

    private void Toggle()
    {
        // A disabled box ignores taps but still shows its current state.
        if (IsDisabled) return;
        // The state is flipped before notifying, so the event and the command already see the new
        // value; the setter also runs UpdateBox.
        IsChecked = !IsChecked;
        CheckChanged?.Invoke(this, EventArgs.Empty);
        // For example, an unchecked box with no CommandParameter passes true to the command after
        // a tap.
        var parameter = CommandParameter ?? IsChecked;
        // CanExecute is checked with the same parameter, and a null command is skipped.
        if (CheckChangedCommand?.CanExecute(parameter) == true)
        {
            CheckChangedCommand.Execute(parameter);
        }
    }

    private void UpdateBox()
    {
        if (box is null) return;
        box.IsVisible = Type != CheckType.Text;
        // With the default size 24, round types get radius 12, which makes a circle; the others
        // get 2. The radius uses the BoxSizeRequest value at the time of the call.
        box.StrokeShape = new Microsoft.Maui.Controls.Shapes.RoundRectangle { CornerRadius = Type is CheckType.Check or CheckType.Radio or CheckType.Circle or CheckType.Switch ? BoxSizeRequest / 2 : 2 };
        // Only the tick text follows IsChecked; the box colours stay bound.
        mark.Text = IsChecked ? "✓" : string.Empty;
    }
}
