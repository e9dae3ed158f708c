/*
 * Composes a caption, a fixed-height bordered row and an error label into one field. The row holds
 * an optional icon, an Entry and an optional eye toggle. The field's properties are bound one way
 * onto the inner controls; only Text flows both ways. Every text change of the entry is re-raised
 * as this field's TextChanged event and then passed to TextChangedCommand. Two internal static
 * helpers are shared with TextEditorField: CreateCaption builds the Hint-and-star caption for any
 * field exposing Hint and IsRequired, and ShowFirstError binds a label to the localized text of
 * the first error key.
 */
using PelleNix.Core.Styles;
using PelleNix.Localization;
using System.Windows.Input;

namespace PelleNix.Core.Widgets;

/// <summary>
/// A captioned text box: the Hint (with a red * when IsRequired) over a bordered entry with an
/// optional leading icon, and under it the text of the first of Errors, which are localization
/// keys (a model's Validator[Name]). Each text change raises TextChanged and runs
/// TextChangedCommand with the TextChangedEventArgs.
/// </summary>
public class TextInputField : ContentView
{
    /// <summary>
    /// Text is TwoWay, matching the TwoWay entry binding below, so edits and model changes both
    /// pass through.
    /// </summary>
    public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(TextInputField), null, BindingMode.TwoWay);
    public static readonly BindableProperty HintProperty = BindableProperty.Create(nameof(Hint), typeof(string), typeof(TextInputField));
    public static readonly BindableProperty PlaceholderProperty = BindableProperty.Create(nameof(Placeholder), typeof(string), typeof(TextInputField));
    public static readonly BindableProperty IconProperty = BindableProperty.Create(nameof(Icon), typeof(string), typeof(TextInputField));
    public static readonly BindableProperty IconColorProperty = BindableProperty.Create(nameof(IconColor), typeof(Color), typeof(TextInputField), AppColors.PrimaryColor);
    public static readonly BindableProperty IconSizeProperty = BindableProperty.Create(nameof(IconSize), typeof(double), typeof(TextInputField), Dimens.ImageIconSm);
    /// <summary>
    /// Only assigning a new list refreshes the message. Adding keys to the list already set shows
    /// nothing new.
    /// </summary>
    public static readonly BindableProperty ErrorsProperty = BindableProperty.Create(nameof(Errors), typeof(List<string>), typeof(TextInputField),
        propertyChanged: (bindable, _, _) => ((TextInputField)bindable).UpdateError());
    public static readonly BindableProperty IsRequiredProperty = BindableProperty.Create(nameof(IsRequired), typeof(bool), typeof(TextInputField), false);
    public static readonly BindableProperty IsPasswordProperty = BindableProperty.Create(nameof(IsPassword), typeof(bool), typeof(TextInputField), false);
    public static readonly BindableProperty EnablePasswordVisibilityToggleProperty = BindableProperty.Create(nameof(EnablePasswordVisibilityToggle), typeof(bool), typeof(TextInputField), false);
    public static readonly BindableProperty KeyboardProperty = BindableProperty.Create(nameof(Keyboard), typeof(Keyboard), typeof(TextInputField), Keyboard.Default);
    /// <summary>
    /// int.MaxValue is the default, so there is effectively no length limit unless one is set.
    /// </summary>
    public static readonly BindableProperty MaxLengthProperty = BindableProperty.Create(nameof(MaxLength), typeof(int), typeof(TextInputField), int.MaxValue);
    public static readonly BindableProperty TextChangedCommandProperty = BindableProperty.Create(nameof(TextChangedCommand), typeof(ICommand), typeof(TextInputField));
    /// <summary>
    /// The value is bound only to the entry's InputTransparent, so taps pass through the entry
    /// while the eye toggle still reacts.
    /// </summary>
    public static readonly BindableProperty TextInputFieldInputTransparentProperty = BindableProperty.Create(nameof(TextInputFieldInputTransparent), typeof(bool), typeof(TextInputField), false);

    /// <summary>
    /// The label is hidden in the constructor until Errors supplies a key.
    /// </summary>
    private readonly Label error = new() { TextColor = AppColors.RedColor, FontSize = Dimens.FontSizeSm };

    /// <summary>
    /// The event is raised with this field as sender and the entry's TextChangedEventArgs, which
    /// carry the old and new text.
    /// </summary>
    public event EventHandler<TextChangedEventArgs> TextChanged;

    public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
    public string Hint { get => (string)GetValue(HintProperty); set => SetValue(HintProperty, value); }
    public string Placeholder { get => (string)GetValue(PlaceholderProperty); set => SetValue(PlaceholderProperty, value); }
    public string Icon { get => (string)GetValue(IconProperty); set => SetValue(IconProperty, value); }
    public Color IconColor { get => (Color)GetValue(IconColorProperty); set => SetValue(IconColorProperty, value); }
    public double IconSize { get => (double)GetValue(IconSizeProperty); set => SetValue(IconSizeProperty, value); }
    public List<string> Errors { get => (List<string>)GetValue(ErrorsProperty); set => SetValue(ErrorsProperty, value); }
    public bool IsRequired { get => (bool)GetValue(IsRequiredProperty); set => SetValue(IsRequiredProperty, value); }
    public bool IsPassword { get => (bool)GetValue(IsPasswordProperty); set => SetValue(IsPasswordProperty, value); }
    /// <summary>
    /// Shows an eye icon that switches a password between hidden and shown.
    /// </summary>
    public bool EnablePasswordVisibilityToggle { get => (bool)GetValue(EnablePasswordVisibilityToggleProperty); set => SetValue(EnablePasswordVisibilityToggleProperty, value); }
    public Keyboard Keyboard { get => (Keyboard)GetValue(KeyboardProperty); set => SetValue(KeyboardProperty, value); }
    public int MaxLength { get => (int)GetValue(MaxLengthProperty); set => SetValue(MaxLengthProperty, value); }
    public ICommand TextChangedCommand { get => (ICommand)GetValue(TextChangedCommandProperty); set => SetValue(TextChangedCommandProperty, value); }
    public bool TextInputFieldInputTransparent { get => (bool)GetValue(TextInputFieldInputTransparentProperty); set => SetValue(TextInputFieldInputTransparentProperty, value); }

    public TextInputField()
    {
        var entry = new Entry { VerticalOptions = LayoutOptions.Center, TextColor = AppColors.TextPrimaryColor, PlaceholderColor = AppColors.TextPlaceHolderColor };
        entry.SetBinding(Entry.TextProperty, new Binding(nameof(Text), BindingMode.TwoWay, source: this));
        entry.SetBinding(Entry.PlaceholderProperty, new Binding(nameof(Placeholder), source: this));
        entry.SetBinding(Entry.IsPasswordProperty, new Binding(nameof(IsPassword), source: this));
        entry.SetBinding(InputView.KeyboardProperty, new Binding(nameof(Keyboard), source: this));
        entry.SetBinding(InputView.MaxLengthProperty, new Binding(nameof(MaxLength), source: this));
        entry.SetBinding(InputTransparentProperty, new Binding(nameof(TextInputFieldInputTransparent), source: this));
        // The event is raised first, then the command. The command runs only when it is set and
        // CanExecute returns true for the same args; a null command is skipped by the `== true`
        // test.
        entry.TextChanged += (_, e) =>
        {
            TextChanged?.Invoke(this, e);
            if (TextChangedCommand?.CanExecute(e) == true) TextChangedCommand.Execute(e);
        };

        // The Auto columns hold the icon and the toggle, and shrink to nothing when those are
        // hidden. The Star column gives the entry the rest of the width.
        var box = new Grid
        {
            ColumnDefinitions = { new ColumnDefinition(GridLength.Auto), new ColumnDefinition(GridLength.Star), new ColumnDefinition(GridLength.Auto) },
            ColumnSpacing = Dimens.SpacingSm
        };
        box.Add(CreateIcon(), 0);
        box.Add(entry, 1);
        // The toggle is handed the entry itself because it flips the entry's IsPassword directly.
        box.Add(CreatePasswordToggle(entry), 2);

        // The fixed HeightRequest keeps single-line fields a uniform height, unlike the editor's
        // minimum height.
        var border = new Border
        {
            Stroke = AppColors.TextPlaceHolderColor,
            StrokeShape = new Microsoft.Maui.Controls.Shapes.RoundRectangle { CornerRadius = Dimens.EntryCornerRadius },
            HeightRequest = Dimens.EntryHeight,
            Padding = new Thickness(Dimens.PaddingSm, 0),
            Content = box
        };

        error.IsVisible = false;
        // Order is caption, box, error, so messages appear under the border.
        Content = new VerticalStackLayout { Spacing = Dimens.SpacingXs, Children = { CreateCaption(this), border, error } };
    }

    /// <summary>
    /// The caption of a field: its Hint followed by a red * when IsRequired; hidden without a Hint.
    /// </summary>
    internal static View CreateCaption(BindableObject field)
    {
        var hint = new Label { TextColor = AppColors.TextPrimaryColor };
        // Paths are strings because field is only a BindableObject. Any object with Hint and
        // IsRequired properties works, such as TextEditorField.
        hint.SetBinding(Label.TextProperty, new Binding("Hint", source: field));
        var required = new Label { Text = "*", TextColor = AppColors.RedColor };
        // The red star follows IsRequired directly.
        required.SetBinding(IsVisibleProperty, new Binding("IsRequired", source: field));
        var caption = new HorizontalStackLayout { Spacing = Dimens.SpacingXs, Children = { hint, required } };
        // The whole caption, star included, is hidden when HasDataConverter finds no Hint, so a
        // required field without a Hint shows no star.
        caption.SetBinding(IsVisibleProperty, new Binding("Hint", source: field, converter: AppConverters.HasDataConverter));
        return caption;
    }

    /// <summary>
    /// Shows the text of the first error key, following language changes; hidden without errors.
    /// </summary>
    internal static void ShowFirstError(Label label, List<string> errors)
    {
        // A null list and an empty list both give a null key, which hides the label. For ["A",
        // "B"], only A is shown.
        var key = errors?.FirstOrDefault();
        label.IsVisible = key != null;
        if (key == null)
        {
            // The localization binding is dropped before the text is cleared, so a later language
            // change cannot bring the old message back.
            label.RemoveBinding(Label.TextProperty);
            label.Text = null;
            return;
        }
        // The text is bound rather than set, so the message follows the current language. Each
        // call replaces the previous binding.
        label.SetBinding(Label.TextProperty, LocalizationResourceManager.Current.GetBindingValue(key));
    }

    private void UpdateError() => ShowFirstError(error, Errors);

    private ImageIcon CreateIcon()
    {
        var icon = new ImageIcon { VerticalOptions = LayoutOptions.Center };
        icon.SetBinding(ImageIcon.SourceProperty, new Binding(nameof(Icon), source: this));
        icon.SetBinding(ImageIcon.IconColorProperty, new Binding(nameof(IconColor), source: this));
        icon.SetBinding(ImageIcon.IconSizeProperty, new Binding(nameof(IconSize), source: this));
        // The icon shows only when HasDataConverter finds data in Icon, which also collapses its
        // Auto column.
        icon.SetBinding(IsVisibleProperty, new Binding(nameof(Icon), source: this, converter: AppConverters.HasDataConverter));
        return icon;
    }

    private ImageIcon CreatePasswordToggle(Entry entry)
    {
        // The toggle starts on ic_eye, matching an entry that begins hidden.
        var toggle = new ImageIcon { Source = "ic_eye", IconColor = AppColors.TextSecondaryColor, IconSize = Dimens.ImageIconSm, VerticalOptions = LayoutOptions.Center };
        toggle.SetBinding(IsVisibleProperty, new Binding(nameof(EnablePasswordVisibilityToggle), source: this));
        toggle.GestureRecognizers.Add(new TapGestureRecognizer
        {
            Command = new Command(() =>
            {
                // The entry's own IsPassword is switched, so the field's IsPassword keeps saying
                // that the text is a password.
                entry.IsPassword = !entry.IsPassword;
                // The image is chosen after the flip: hidden text shows ic_eye, and shown text
                // shows ic_hidden_eye.
                toggle.Source = entry.IsPassword ? "ic_eye" : "ic_hidden_eye";
            })
        });
        return toggle;
    }
}
