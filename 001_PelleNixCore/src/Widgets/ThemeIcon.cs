/*
 * Draws Icon as label text, so the string is a font glyph. The label's box comes from IconWidth
 * and IconHeight, and its font size comes from IconHeight alone. Its colour switches with the app
 * theme. ThemeIconView puts a ThemeIcon, bound to its own Icon, centred in a borderless circular
 * Border and raises IconClicked on tap.
 */
using PelleNix.Core.Styles;

namespace PelleNix.Core.Widgets;

/// <summary>
/// A font glyph (Icon) sized to IconWidth by IconHeight, dark on the light theme and white on the
/// dark one.
/// </summary>
public class ThemeIcon : ContentView
{
    public static readonly BindableProperty IconProperty = BindableProperty.Create(nameof(Icon), typeof(string), typeof(ThemeIcon));
    /// <summary>
    /// Width and height default to the same small icon size, giving a square glyph box.
    /// </summary>
    public static readonly BindableProperty IconWidthProperty = BindableProperty.Create(nameof(IconWidth), typeof(double), typeof(ThemeIcon), Dimens.ImageIconSm);
    public static readonly BindableProperty IconHeightProperty = BindableProperty.Create(nameof(IconHeight), typeof(double), typeof(ThemeIcon), Dimens.ImageIconSm);

    public string Icon { get => (string)GetValue(IconProperty); set => SetValue(IconProperty, value); }
    public double IconWidth { get => (double)GetValue(IconWidthProperty); set => SetValue(IconWidthProperty, value); }
    public double IconHeight { get => (double)GetValue(IconHeightProperty); set => SetValue(IconHeightProperty, value); }

    public ThemeIcon()
    {
        var glyph = new Label { HorizontalTextAlignment = TextAlignment.Center, VerticalTextAlignment = TextAlignment.Center };
        glyph.SetBinding(Label.TextProperty, new Binding(nameof(Icon), source: this));
        glyph.SetBinding(WidthRequestProperty, new Binding(nameof(IconWidth), source: this));
        glyph.SetBinding(HeightRequestProperty, new Binding(nameof(IconHeight), source: this));
        // Font size follows only the height, so IconWidth 40 with IconHeight 20 draws a 20-size
        // glyph centred in a 40-wide box.
        glyph.SetBinding(Label.FontSizeProperty, new Binding(nameof(IconHeight), source: this));
        // The first colour applies to the light theme and the second to the dark, and the label
        // updates when the theme changes.
        glyph.SetAppThemeColor(Label.TextColorProperty, AppColors.TextPrimaryColor, AppColors.WhiteColor);
        Content = glyph;
    }
}

/// <summary>
/// A round tappable ThemeIcon on its BackgroundColor; a tap raises IconClicked.
/// </summary>
public class ThemeIconView : Border
{
    public static readonly BindableProperty IconProperty = BindableProperty.Create(nameof(Icon), typeof(string), typeof(ThemeIconView));

    public event EventHandler IconClicked;

    public string Icon { get => (string)GetValue(IconProperty); set => SetValue(IconProperty, value); }

    public ThemeIconView()
    {
        var icon = new ThemeIcon { HorizontalOptions = LayoutOptions.Center, VerticalOptions = LayoutOptions.Center };
        icon.SetBinding(ThemeIcon.IconProperty, new Binding(nameof(Icon), source: this));

        // Width and height are equal and the corner radius is half of them, so the border is a
        // circle; a size of 40 gives radius 20.
        var size = Dimens.IconButtonHeightSm;
        WidthRequest = size;
        HeightRequest = size;
        // A zero stroke leaves only the background colour, without an outline.
        StrokeThickness = 0;
        StrokeShape = new Microsoft.Maui.Controls.Shapes.RoundRectangle { CornerRadius = size / 2 };
        Content = icon;
        // The event fires with this view as sender and EventArgs.Empty, and is skipped when nobody
        // listens.
        GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(() => IconClicked?.Invoke(this, EventArgs.Empty)) });
    }
}
