/*
 * Builds the same three-part layout as TextInputField: a caption, then a border, then an error
 * label. It reuses that class's static caption and error helpers. The field's properties are bound
 * onto an Editor and an optional icon; only Text flows both ways. The editor grows with its text,
 * so the border has a minimum height instead of a fixed one.
 */
using PelleNix.Core.Styles;

namespace PelleNix.Core.Widgets;

/// <summary>
/// The multi-line twin of TextInputField: the Hint (with a red * when IsRequired) over a bordered
/// editor with an optional leading icon, and under it the text of the first of Errors.
/// </summary>
public class TextEditorField : ContentView
{
    /// <summary>
    /// Text is TwoWay here and in the editor binding, so typing reaches the bound model and model
    /// changes reach the editor.
    /// </summary>
    public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(TextEditorField), null, BindingMode.TwoWay);
    public static readonly BindableProperty HintProperty = BindableProperty.Create(nameof(Hint), typeof(string), typeof(TextEditorField));
    public static readonly BindableProperty PlaceholderProperty = BindableProperty.Create(nameof(Placeholder), typeof(string), typeof(TextEditorField));
    public static readonly BindableProperty IconProperty = BindableProperty.Create(nameof(Icon), typeof(string), typeof(TextEditorField));
    /// <summary>
    /// The static callback reaches this instance's private error label. Only a newly assigned list
    /// shows its first key; a null or empty list hides the label.
    /// </summary>
    public static readonly BindableProperty ErrorsProperty = BindableProperty.Create(nameof(Errors), typeof(List<string>), typeof(TextEditorField),
        propertyChanged: (bindable, _, newValue) => TextInputField.ShowFirstError(((TextEditorField)bindable).error, (List<string>)newValue));
    public static readonly BindableProperty IsRequiredProperty = BindableProperty.Create(nameof(IsRequired), typeof(bool), typeof(TextEditorField), false);
    /// <summary>
    /// int.MaxValue is the default, so the length is effectively unlimited unless set.
    /// </summary>
    public static readonly BindableProperty MaxLengthProperty = BindableProperty.Create(nameof(MaxLength), typeof(int), typeof(TextEditorField), int.MaxValue);

    /// <summary>
    /// The label starts hidden and is shown only once Errors holds a key.
    /// </summary>
    private readonly Label error = new() { TextColor = AppColors.RedColor, FontSize = Dimens.FontSizeSm, IsVisible = false };

    public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
    public string Hint { get => (string)GetValue(HintProperty); set => SetValue(HintProperty, value); }
    public string Placeholder { get => (string)GetValue(PlaceholderProperty); set => SetValue(PlaceholderProperty, value); }
    public string Icon { get => (string)GetValue(IconProperty); set => SetValue(IconProperty, value); }
    public List<string> Errors { get => (List<string>)GetValue(ErrorsProperty); set => SetValue(ErrorsProperty, value); }
    public bool IsRequired { get => (bool)GetValue(IsRequiredProperty); set => SetValue(IsRequiredProperty, value); }
    public int MaxLength { get => (int)GetValue(MaxLengthProperty); set => SetValue(MaxLengthProperty, value); }

    public TextEditorField()
    {
        // Start alignment plus a top margin keep the icon next to the first line while the editor
        // grows below it.
        var icon = new ImageIcon { IconColor = AppColors.PrimaryColor, VerticalOptions = LayoutOptions.Start, Margin = new Thickness(0, Dimens.MarginSm, 0, 0) };
        icon.SetBinding(ImageIcon.SourceProperty, new Binding(nameof(Icon), source: this));
        // The icon is visible only as AppConverters.HasDataConverter judges Icon.
        icon.SetBinding(IsVisibleProperty, new Binding(nameof(Icon), source: this, converter: AppConverters.HasDataConverter));

        // TextChanges auto-sizing makes the editor grow with its content, stretching the border
        // past EditorHeight.
        var editor = new Editor { TextColor = AppColors.TextPrimaryColor, PlaceholderColor = AppColors.TextPlaceHolderColor, AutoSize = EditorAutoSizeOption.TextChanges };
        editor.SetBinding(Editor.TextProperty, new Binding(nameof(Text), BindingMode.TwoWay, source: this));
        editor.SetBinding(Editor.PlaceholderProperty, new Binding(nameof(Placeholder), source: this));
        editor.SetBinding(InputView.MaxLengthProperty, new Binding(nameof(MaxLength), source: this));

        var box = new Grid { ColumnDefinitions = { new ColumnDefinition(GridLength.Auto), new ColumnDefinition(GridLength.Star) }, ColumnSpacing = Dimens.SpacingSm };
        box.Add(icon, 0);
        box.Add(editor, 1);

        // MinimumHeightRequest rather than HeightRequest, so the auto-sizing editor is not
        // clipped.
        var border = new Border
        {
            Stroke = AppColors.TextPlaceHolderColor,
            StrokeShape = new Microsoft.Maui.Controls.Shapes.RoundRectangle { CornerRadius = Dimens.EditorCornerRadius },
            MinimumHeightRequest = Dimens.EditorHeight,
            Padding = new Thickness(Dimens.PaddingSm, 0),
            Content = box
        };

        // The caption comes from the shared helper, bound to this field's Hint and IsRequired.
        Content = new VerticalStackLayout { Spacing = Dimens.SpacingXs, Children = { TextInputField.CreateCaption(this), border, error } };
    }
}
