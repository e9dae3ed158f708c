/*
 * Lays out an icon beside a label in two grid columns and exposes the children's look as its own
 * bindable properties. The constructor binds each child property one-way to the matching property
 * of this view. Setting or binding Icon, Text, colours, sizes or fonts here therefore updates the
 * children at once, and nothing flows back from them. There is no other logic.
 */
using PelleNix.Core.Styles;

namespace PelleNix.Core.Widgets;

/// <summary>
/// An icon followed by a text.
/// </summary>
public class IconWithLabel : ContentView
{
    public static readonly BindableProperty IconProperty = BindableProperty.Create(nameof(Icon), typeof(string), typeof(IconWithLabel));
    public static readonly BindableProperty IconColorProperty = BindableProperty.Create(nameof(IconColor), typeof(Color), typeof(IconWithLabel));
    /// <summary>
    /// Icon size and the text defaults come from the shared Dimens and AppColors values; IconColor,
    /// Text and FontFamily start as null.
    /// </summary>
    public static readonly BindableProperty IconSizeProperty = BindableProperty.Create(nameof(IconSize), typeof(double), typeof(IconWithLabel), Dimens.ImageIconSm);
    public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(IconWithLabel));
    public static readonly BindableProperty TextColorProperty = BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(IconWithLabel), AppColors.TextPrimaryColor);
    public static readonly BindableProperty TextSizeProperty = BindableProperty.Create(nameof(TextSize), typeof(double), typeof(IconWithLabel), Dimens.FontSizeMd);
    public static readonly BindableProperty FontAttributesProperty = BindableProperty.Create(nameof(FontAttributes), typeof(FontAttributes), typeof(IconWithLabel), FontAttributes.None);
    public static readonly BindableProperty FontFamilyProperty = BindableProperty.Create(nameof(FontFamily), typeof(string), typeof(IconWithLabel));
    public static readonly BindableProperty LineBreakModeProperty = BindableProperty.Create(nameof(LineBreakMode), typeof(LineBreakMode), typeof(IconWithLabel), LineBreakMode.WordWrap);
    /// <summary>
    /// -1 is the label's own value for no line limit, so under WordWrap the text wraps freely
    /// unless MaxLines is set.
    /// </summary>
    public static readonly BindableProperty MaxLinesProperty = BindableProperty.Create(nameof(MaxLines), typeof(int), typeof(IconWithLabel), -1);
    public static readonly BindableProperty ItemSpacingProperty = BindableProperty.Create(nameof(ItemSpacing), typeof(double), typeof(IconWithLabel), Dimens.SpacingSm);

    public string Icon { get => (string)GetValue(IconProperty); set => SetValue(IconProperty, value); }
    public Color IconColor { get => (Color)GetValue(IconColorProperty); set => SetValue(IconColorProperty, value); }
    public double IconSize { get => (double)GetValue(IconSizeProperty); set => SetValue(IconSizeProperty, value); }
    public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
    public Color TextColor { get => (Color)GetValue(TextColorProperty); set => SetValue(TextColorProperty, value); }
    public double TextSize { get => (double)GetValue(TextSizeProperty); set => SetValue(TextSizeProperty, value); }
    public FontAttributes FontAttributes { get => (FontAttributes)GetValue(FontAttributesProperty); set => SetValue(FontAttributesProperty, value); }
    public string FontFamily { get => (string)GetValue(FontFamilyProperty); set => SetValue(FontFamilyProperty, value); }
    public LineBreakMode LineBreakMode { get => (LineBreakMode)GetValue(LineBreakModeProperty); set => SetValue(LineBreakModeProperty, value); }
    public int MaxLines { get => (int)GetValue(MaxLinesProperty); set => SetValue(MaxLinesProperty, value); }
    public double ItemSpacing { get => (double)GetValue(ItemSpacingProperty); set => SetValue(ItemSpacingProperty, value); }

    public IconWithLabel()
    {
        // Centred vertically so a small icon lines up with the middle of a taller label.
        var icon = new ImageIcon { VerticalOptions = LayoutOptions.Center };
        // Source, colour and size are bound rather than copied, so later changes on this view keep
        // reaching the icon.
        icon.SetBinding(ImageIcon.SourceProperty, new Binding(nameof(Icon), source: this));
        icon.SetBinding(ImageIcon.IconColorProperty, new Binding(nameof(IconColor), source: this));
        icon.SetBinding(ImageIcon.IconSizeProperty, new Binding(nameof(IconSize), source: this));

        var label = new Label { VerticalOptions = LayoutOptions.Center };
        // Every label property is bound in the default one-way mode from this view; a change made
        // on the label itself would not come back.
        label.SetBinding(Label.TextProperty, new Binding(nameof(Text), source: this));
        label.SetBinding(Label.TextColorProperty, new Binding(nameof(TextColor), source: this));
        label.SetBinding(Label.FontSizeProperty, new Binding(nameof(TextSize), source: this));
        label.SetBinding(Label.FontAttributesProperty, new Binding(nameof(FontAttributes), source: this));
        label.SetBinding(Label.FontFamilyProperty, new Binding(nameof(FontFamily), source: this));
        label.SetBinding(Label.LineBreakModeProperty, new Binding(nameof(LineBreakMode), source: this));
        label.SetBinding(Label.MaxLinesProperty, new Binding(nameof(MaxLines), source: this));

        // The icon column sizes to the icon and the label gets the rest of the width, which is
        // where wrapping or truncation applies.
        var layout = new Grid { ColumnDefinitions = { new ColumnDefinition(GridLength.Auto), new ColumnDefinition(GridLength.Star) } };
        // Column spacing follows ItemSpacing, which defaults to Dimens.SpacingSm.
        layout.SetBinding(Grid.ColumnSpacingProperty, new Binding(nameof(ItemSpacing), source: this));
        layout.Add(icon, 0);
        layout.Add(label, 1);
        Content = layout;
    }
}
