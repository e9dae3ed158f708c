/*
 * Wraps a multi-line Editor and an optional icon in a rounded border. Text goes both ways between
 * this view and the editor, while Placeholder, Icon and CornerRadius flow one-way to the inner
 * controls.
 */
using PelleNix.Core.Styles;

namespace PelleNix.Core.Widgets;

/// <summary>
/// A rounded multi-line text box with an optional leading icon.
/// </summary>
public class RoundedEditor : ContentView
{
    public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(RoundedEditor), null, BindingMode.TwoWay);
    public static readonly BindableProperty PlaceholderProperty = BindableProperty.Create(nameof(Placeholder), typeof(string), typeof(RoundedEditor));
    public static readonly BindableProperty IconProperty = BindableProperty.Create(nameof(Icon), typeof(string), typeof(RoundedEditor));
    /// <summary>
    /// The default is cast to double because a bindable property's default must match its declared
    /// type. The callback swaps in a new shape, and the constructor sets the first one because the
    /// callback does not run for the default.
    /// </summary>
    public static readonly BindableProperty CornerRadiusProperty = BindableProperty.Create(nameof(CornerRadius), typeof(double), typeof(RoundedEditor), (double)Dimens.EditorCornerRadius,
        propertyChanged: (bindable, _, newValue) => ((RoundedEditor)bindable).border.StrokeShape = new Microsoft.Maui.Controls.Shapes.RoundRectangle { CornerRadius = (double)newValue });

    private readonly Border border;

    public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
    public string Placeholder { get => (string)GetValue(PlaceholderProperty); set => SetValue(PlaceholderProperty, value); }
    public string Icon { get => (string)GetValue(IconProperty); set => SetValue(IconProperty, value); }
    public double CornerRadius { get => (double)GetValue(CornerRadiusProperty); set => SetValue(CornerRadiusProperty, value); }

    public RoundedEditor()
    {
        // Pinned to the top with a small margin so it stays beside the first line while the text
        // grows downward.
        var icon = new ImageIcon { IconColor = AppColors.PrimaryColor, VerticalOptions = LayoutOptions.Start, Margin = new Thickness(0, Dimens.MarginSm, 0, 0) };
        icon.SetBinding(ImageIcon.SourceProperty, new Binding(nameof(Icon), source: this));
        // AppConverters.HasDataConverter, applied to Icon, decides whether the icon shows.
        icon.SetBinding(IsVisibleProperty, new Binding(nameof(Icon), source: this, converter: AppConverters.HasDataConverter));

        var editor = new Editor { TextColor = AppColors.TextPrimaryColor, PlaceholderColor = AppColors.TextPlaceHolderColor };
        // Both links are two-way, so typing updates this view's Text and, from there, any two-way
        // binding on it.
        editor.SetBinding(Editor.TextProperty, new Binding(nameof(Text), BindingMode.TwoWay, source: this));
        editor.SetBinding(Editor.PlaceholderProperty, new Binding(nameof(Placeholder), source: this));

        var layout = new Grid { ColumnDefinitions = { new ColumnDefinition(GridLength.Auto), new ColumnDefinition(GridLength.Star) }, ColumnSpacing = Dimens.SpacingSm };
        layout.Add(icon, 0);
        layout.Add(editor, 1);

        // A minimum height rather than a fixed one, so the box grows as lines of text are added.
        border = new Border
        {
            Stroke = AppColors.TextPlaceHolderColor,
            StrokeShape = new Microsoft.Maui.Controls.Shapes.RoundRectangle { CornerRadius = Dimens.EditorCornerRadius },
            MinimumHeightRequest = Dimens.EditorHeight,
            Padding = new Thickness(Dimens.PaddingSm, 0),
            Content = layout
        };
        Content = border;
    }
}
