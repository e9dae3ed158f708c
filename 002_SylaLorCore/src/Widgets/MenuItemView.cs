/*
 * Builds a menu tile entirely in code: an image centred in a bordered rounded box, a red count
 * badge laid over the box's top end corner, and a caption below. Each bindable property reaches
 * its child view through a binding whose source is this view, so later changes flow to the
 * children with no extra code. The corner radius is the one exception: a change callback applies
 * it instead of a binding.
 */
using PelleNix.Core.Styles;
using PelleNix.Core.Widgets;

namespace SylaLor.Core.Widgets;

/// <summary>
/// A menu entry: its image in a rounded box of MenuItemSize, a red count badge on the box's corner
/// while BadgeCount is above 0, and its Text under the box. ID tells entries apart.
/// </summary>
public class MenuItemView : ContentView
{
    public static readonly BindableProperty IDProperty = BindableProperty.Create(nameof(ID), typeof(int), typeof(MenuItemView), 0);
    public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(MenuItemView));
    public static readonly BindableProperty ImageUrlProperty = BindableProperty.Create(nameof(ImageUrl), typeof(string), typeof(MenuItemView));
    public static readonly BindableProperty BadgeCountProperty = BindableProperty.Create(nameof(BadgeCount), typeof(int), typeof(MenuItemView), 0);
    public static readonly BindableProperty IconSizeProperty = BindableProperty.Create(nameof(IconSize), typeof(double), typeof(MenuItemView), Dimens.ImageIconMd);
    public static readonly BindableProperty MenuItemSizeProperty = BindableProperty.Create(nameof(MenuItemSize), typeof(double), typeof(MenuItemView), Dimens.IconButtonHeightMd);
    /// <summary>
    /// The callback builds a new RoundRectangle on each radius change and reaches the box field.
    /// Property values can only be set after the constructor has assigned box. The constructor
    /// starts the box at this property's default radius, so the two agree before any change.
    /// </summary>
    public static readonly BindableProperty MenuItemCornerRadiusProperty = BindableProperty.Create(nameof(MenuItemCornerRadius), typeof(double), typeof(MenuItemView), Dimens.IconCornerRadiusSm,
        propertyChanged: (bindable, _, newValue) => ((MenuItemView)bindable).box.StrokeShape = new Microsoft.Maui.Controls.Shapes.RoundRectangle { CornerRadius = (double)newValue });

    /// <summary>
    /// Kept as a field only so the corner radius callback can reach it; the other children stay
    /// locals.
    /// </summary>
    private readonly Border box;

    public int ID { get => (int)GetValue(IDProperty); set => SetValue(IDProperty, value); }
    public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
    public string ImageUrl { get => (string)GetValue(ImageUrlProperty); set => SetValue(ImageUrlProperty, value); }
    public int BadgeCount { get => (int)GetValue(BadgeCountProperty); set => SetValue(BadgeCountProperty, value); }
    public double IconSize { get => (double)GetValue(IconSizeProperty); set => SetValue(IconSizeProperty, value); }
    public double MenuItemSize { get => (double)GetValue(MenuItemSizeProperty); set => SetValue(MenuItemSizeProperty, value); }
    public double MenuItemCornerRadius { get => (double)GetValue(MenuItemCornerRadiusProperty); set => SetValue(MenuItemCornerRadiusProperty, value); }

    public MenuItemView()
    {
        var image = new Image { HorizontalOptions = LayoutOptions.Center, VerticalOptions = LayoutOptions.Center };
        // Giving this view as the source means these bindings ignore whatever BindingContext a
        // page sets.
        image.SetBinding(Image.SourceProperty, new Binding(nameof(ImageUrl), source: this));
        // Width and height both follow IconSize, so the image stays square.
        image.SetBinding(WidthRequestProperty, new Binding(nameof(IconSize), source: this));
        image.SetBinding(HeightRequestProperty, new Binding(nameof(IconSize), source: this));

        box = new Border
        {
            BackgroundColor = AppColors.WhiteColor,
            Stroke = AppColors.Grey10,
            StrokeShape = new Microsoft.Maui.Controls.Shapes.RoundRectangle { CornerRadius = Dimens.IconCornerRadiusSm },
            HorizontalOptions = LayoutOptions.Center,
            Content = image
        };
        box.SetBinding(WidthRequestProperty, new Binding(nameof(MenuItemSize), source: this));
        box.SetBinding(HeightRequestProperty, new Binding(nameof(MenuItemSize), source: this));

        var count = new Label { TextColor = AppColors.WhiteColor, FontSize = Dimens.FontSizeXs, HorizontalTextAlignment = TextAlignment.Center };
        count.SetBinding(Label.TextProperty, new Binding(nameof(BadgeCount), source: this));
        var badge = new Border
        {
            BackgroundColor = AppColors.RedColor,
            StrokeThickness = 0,
            StrokeShape = new Microsoft.Maui.Controls.Shapes.RoundRectangle { CornerRadius = Dimens.ImageIconSm / 2 },
            MinimumWidthRequest = Dimens.ImageIconSm,
            HeightRequest = Dimens.ImageIconSm,
            HorizontalOptions = LayoutOptions.End,
            VerticalOptions = LayoutOptions.Start,
            Content = count
        };
        // Visibility is whatever ZeroBooleanConverter returns for BadgeCount, and it is recomputed
        // on every count change.
        badge.SetBinding(IsVisibleProperty, new Binding(nameof(BadgeCount), source: this, converter: AppConverters.ZeroBooleanConverter));

        var title = new Label { HorizontalTextAlignment = TextAlignment.Center, FontSize = Dimens.FontSizeSm, TextColor = AppColors.TextPrimaryColor, MaxLines = 2 };
        title.SetBinding(Label.TextProperty, new Binding(nameof(Text), source: this));

        // Neither child gets a row or column, so both sit in cell 0,0 and overlap; badge is added
        // last, so it draws over the box.
        var icon = new Grid { HorizontalOptions = LayoutOptions.Center, Children = { box, badge } };
        Content = new VerticalStackLayout { Spacing = Dimens.SpacingXs, Children = { icon, title } };
    }
}
