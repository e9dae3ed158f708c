/*
 * Wraps a single-line Entry and a leading image in a rounded border. Text goes both ways between
 * this view and the entry. Placeholder, icon, icon visibility, input transparency, height and
 * padding flow one-way from this view to the inner controls. Every change to the entry's text,
 * whether typed or set through the binding, is handed to TextChangedCommand.
 */
using PelleNix.Core.Styles;
using System.Windows.Input;

namespace PelleNix.Core.Widgets;

/// <summary>
/// A rounded text box with an optional leading icon. Each text change runs TextChangedCommand
/// with the TextChangedEventArgs.
/// </summary>
public class RoundedEntry : ContentView
{
    public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(RoundedEntry), null, BindingMode.TwoWay);
    public static readonly BindableProperty PlaceholderProperty = BindableProperty.Create(nameof(Placeholder), typeof(string), typeof(RoundedEntry));
    public static readonly BindableProperty IconProperty = BindableProperty.Create(nameof(Icon), typeof(string), typeof(RoundedEntry));
    public static readonly BindableProperty IconColorProperty = BindableProperty.Create(nameof(IconColor), typeof(Color), typeof(RoundedEntry), AppColors.PrimaryColor);
    /// <summary>
    /// Defaults to true, so the image shows unless this is set to false.
    /// </summary>
    public static readonly BindableProperty IsShowIconProperty = BindableProperty.Create(nameof(IsShowIcon), typeof(bool), typeof(RoundedEntry), true);
    public static readonly BindableProperty TextChangedCommandProperty = BindableProperty.Create(nameof(TextChangedCommand), typeof(ICommand), typeof(RoundedEntry));
    /// <summary>
    /// Applied to the border, not to this view, so it sets the height of the visible box.
    /// </summary>
    public static readonly BindableProperty RoundedEntryHeightRequestProperty = BindableProperty.Create(nameof(RoundedEntryHeightRequest), typeof(double), typeof(RoundedEntry), Dimens.EntryHeight);
    /// <summary>
    /// Applied to the inner entry; when true the entry takes no touch input and taps go to what
    /// lies beneath it, such as a gesture on a parent.
    /// </summary>
    public static readonly BindableProperty RoundedEntryInputTransparentProperty = BindableProperty.Create(nameof(RoundedEntryInputTransparent), typeof(bool), typeof(RoundedEntry), false);
    public static readonly BindableProperty RoundedEntryPaddingProperty = BindableProperty.Create(nameof(RoundedEntryPadding), typeof(Thickness), typeof(RoundedEntry), new Thickness(Dimens.PaddingSm, 0));

    public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
    public string Placeholder { get => (string)GetValue(PlaceholderProperty); set => SetValue(PlaceholderProperty, value); }
    public string Icon { get => (string)GetValue(IconProperty); set => SetValue(IconProperty, value); }
    public Color IconColor { get => (Color)GetValue(IconColorProperty); set => SetValue(IconColorProperty, value); }
    public bool IsShowIcon { get => (bool)GetValue(IsShowIconProperty); set => SetValue(IsShowIconProperty, value); }
    public ICommand TextChangedCommand { get => (ICommand)GetValue(TextChangedCommandProperty); set => SetValue(TextChangedCommandProperty, value); }
    public double RoundedEntryHeightRequest { get => (double)GetValue(RoundedEntryHeightRequestProperty); set => SetValue(RoundedEntryHeightRequestProperty, value); }
    public bool RoundedEntryInputTransparent { get => (bool)GetValue(RoundedEntryInputTransparentProperty); set => SetValue(RoundedEntryInputTransparentProperty, value); }
    public Thickness RoundedEntryPadding { get => (Thickness)GetValue(RoundedEntryPaddingProperty); set => SetValue(RoundedEntryPaddingProperty, value); }

    public RoundedEntry()
    {
        // A plain Image at the fixed Dimens.ImageIconSm size, taking Icon as its source.
        var icon = new Image { WidthRequest = Dimens.ImageIconSm, HeightRequest = Dimens.ImageIconSm, VerticalOptions = LayoutOptions.Center };
        icon.SetBinding(Image.SourceProperty, new Binding(nameof(Icon), source: this));
        icon.SetBinding(IsVisibleProperty, new Binding(nameof(IsShowIcon), source: this));

        var entry = new Entry { VerticalOptions = LayoutOptions.Center, TextColor = AppColors.TextPrimaryColor, PlaceholderColor = AppColors.TextPlaceHolderColor };
        // Both links are two-way, so typing updates Text and any two-way binding on it.
        entry.SetBinding(Entry.TextProperty, new Binding(nameof(Text), BindingMode.TwoWay, source: this));
        entry.SetBinding(Entry.PlaceholderProperty, new Binding(nameof(Placeholder), source: this));
        entry.SetBinding(InputTransparentProperty, new Binding(nameof(RoundedEntryInputTransparent), source: this));
        // Fires for any change of the entry's text, including changes pushed in through the Text
        // binding, so the command must cope with updates made in code.
        entry.TextChanged += (_, e) =>
        {
            // The command receives the TextChangedEventArgs itself, with the old and new text, and
            // runs only when CanExecute accepts those args.
            if (TextChangedCommand?.CanExecute(e) == true) TextChangedCommand.Execute(e);
        };

        // The image column sizes to the image and the entry fills the rest.
        var layout = new Grid { ColumnDefinitions = { new ColumnDefinition(GridLength.Auto), new ColumnDefinition(GridLength.Star) }, ColumnSpacing = Dimens.SpacingSm };
        layout.Add(icon, 0);
        layout.Add(entry, 1);

        // The corner radius is fixed at Dimens.EntryCornerRadius; there is no property for it
        // here.
        var border = new Border
        {
            Stroke = AppColors.TextPlaceHolderColor,
            StrokeShape = new Microsoft.Maui.Controls.Shapes.RoundRectangle { CornerRadius = Dimens.EntryCornerRadius },
            Content = layout
        };
        border.SetBinding(HeightRequestProperty, new Binding(nameof(RoundedEntryHeightRequest), source: this));
        border.SetBinding(Border.PaddingProperty, new Binding(nameof(RoundedEntryPadding), source: this));
        Content = border;
    }
}
