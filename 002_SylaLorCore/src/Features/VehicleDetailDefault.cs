/*
 * Builds the row in code: a three-column grid with the icon and title sized to their content and
 * the value taking the remaining width, right-aligned. A slim separator sits directly below the
 * grid. Each inner control binds to this view's own bindable properties with source set to this
 * view, so setting Title, Icon, Value or ValueColor updates the controls. Those bindings do not
 * depend on the BindingContext the row inherits.
 */
using PelleNix.Core.Styles;
using PelleNix.Core.Widgets;

namespace SylaLor.Core.Features;

/// <summary>
/// One line of a detail screen: an icon, a title and, at the end, the value (ValueColor tints it),
/// with a thin line under it.
/// </summary>
public class VehicleDetailDefault : ContentView
{
    public static readonly BindableProperty TitleProperty = BindableProperty.Create(nameof(Title), typeof(string), typeof(VehicleDetailDefault));

    public static readonly BindableProperty IconProperty = BindableProperty.Create(nameof(Icon), typeof(string), typeof(VehicleDetailDefault));

    /// <summary>
    /// Value is typed as object, so any bound value reaches the label through its Text binding.
    /// </summary>
    public static readonly BindableProperty ValueProperty = BindableProperty.Create(nameof(Value), typeof(object), typeof(VehicleDetailDefault));

    /// <summary>
    /// Unless ValueColor is set, the value is drawn in the primary text color, while the title
    /// always uses the secondary color.
    /// </summary>
    public static readonly BindableProperty ValueColorProperty = BindableProperty.Create(nameof(ValueColor), typeof(Color), typeof(VehicleDetailDefault), AppColors.TextPrimaryColor);

    public VehicleDetailDefault()
    {
        var icon = new ImageIcon { IconColor = AppColors.PrimaryColor, VerticalOptions = LayoutOptions.Center };
        // The binding source is this view and not the BindingContext, so the outer page's context
        // can feed Icon while this inner binding still reads the property.
        icon.SetBinding(ImageIcon.SourceProperty, new Binding(nameof(Icon), source: this));

        var title = new CustomLabel { TextColor = AppColors.TextSecondaryColor, VerticalOptions = LayoutOptions.Center };
        title.SetBinding(Label.TextProperty, new Binding(nameof(Title), source: this));

        var value = new CustomLabel { HorizontalTextAlignment = TextAlignment.End, VerticalOptions = LayoutOptions.Center };
        value.SetBinding(Label.TextProperty, new Binding(nameof(Value), source: this));
        value.SetBinding(Label.TextColorProperty, new Binding(nameof(ValueColor), source: this));

        var line = new Grid
        {
            ColumnDefinitions = { new ColumnDefinition(GridLength.Auto), new ColumnDefinition(GridLength.Auto), new ColumnDefinition(GridLength.Star) },
            ColumnSpacing = Dimens.SpacingSm,
            Padding = new Thickness(0, Dimens.PaddingSm)
        };
        line.Add(icon, 0);
        line.Add(title, 1);
        line.Add(value, 2);

        // NoSpacing keeps the separator directly under the row.
        Content = new VerticalStackLayout { Spacing = Dimens.NoSpacing, Children = { line, new BoxView { Style = PelleNix.Core.Styles.Styles.SlimLine } } };
    }

    public string Title
    {
        get => (string)GetValue(TitleProperty);
        set => SetValue(TitleProperty, value);
    }

    public string Icon
    {
        get => (string)GetValue(IconProperty);
        set => SetValue(IconProperty, value);
    }

    public object Value
    {
        get => GetValue(ValueProperty);
        set => SetValue(ValueProperty, value);
    }

    public Color ValueColor
    {
        get => (Color)GetValue(ValueColorProperty);
        set => SetValue(ValueColorProperty, value);
    }
}
