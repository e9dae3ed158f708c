// Stand-in for Syncfusion.Maui.Core's SfAvatarView (the real library is not available here).
using Microsoft.Maui.Controls.Shapes;

namespace Syncfusion.Maui.Core;

/// <summary>
/// A user's picture: <see cref="ImageSource"/> inside a rounded border.
/// </summary>
public class SfAvatarView : ContentView
{
    public static readonly BindableProperty ImageSourceProperty =
        BindableProperty.Create(nameof(ImageSource), typeof(ImageSource), typeof(SfAvatarView), propertyChanged: OnAppearanceChanged);

    /// <summary>
    /// ContentType is stored but never read, so this view always shows ImageSource. Syncfusion's
    /// SfAvatarView uses it to choose between a custom image, initials and its built-in avatar
    /// pictures.
    /// </summary>
    public static readonly BindableProperty ContentTypeProperty =
        BindableProperty.Create(nameof(ContentType), typeof(ContentType), typeof(SfAvatarView), ContentType.Custom);

    public static readonly BindableProperty AspectProperty =
        BindableProperty.Create(nameof(Aspect), typeof(Aspect), typeof(SfAvatarView), Aspect.AspectFill, propertyChanged: OnAppearanceChanged);

    public static readonly BindableProperty CornerRadiusProperty =
        BindableProperty.Create(nameof(CornerRadius), typeof(CornerRadius), typeof(SfAvatarView), new CornerRadius(0), propertyChanged: OnAppearanceChanged);

    public static readonly BindableProperty StrokeProperty =
        BindableProperty.Create(nameof(Stroke), typeof(Brush), typeof(SfAvatarView), propertyChanged: OnAppearanceChanged);

    public static readonly BindableProperty StrokeThicknessProperty =
        BindableProperty.Create(nameof(StrokeThickness), typeof(double), typeof(SfAvatarView), 0d, propertyChanged: OnAppearanceChanged);

    public static readonly BindableProperty ClipToBoundsProperty =
        BindableProperty.Create(nameof(ClipToBounds), typeof(bool), typeof(SfAvatarView), true);

    readonly Image image = new();
    readonly Border border = new();

    public SfAvatarView()
    {
        border.Content = image;
        Content = border;
        Update();
    }

    public ImageSource ImageSource
    {
        get => (ImageSource)GetValue(ImageSourceProperty);
        set => SetValue(ImageSourceProperty, value);
    }

    public ContentType ContentType
    {
        get => (ContentType)GetValue(ContentTypeProperty);
        set => SetValue(ContentTypeProperty, value);
    }

    public Aspect Aspect
    {
        get => (Aspect)GetValue(AspectProperty);
        set => SetValue(AspectProperty, value);
    }

    public CornerRadius CornerRadius
    {
        get => (CornerRadius)GetValue(CornerRadiusProperty);
        set => SetValue(CornerRadiusProperty, value);
    }

    public Brush Stroke
    {
        get => (Brush)GetValue(StrokeProperty);
        set => SetValue(StrokeProperty, value);
    }

    public double StrokeThickness
    {
        get => (double)GetValue(StrokeThicknessProperty);
        set => SetValue(StrokeThicknessProperty, value);
    }

    /// <summary>
    /// The border always clips the picture to its rounded shape.
    /// </summary>
    public bool ClipToBounds
    {
        get => (bool)GetValue(ClipToBoundsProperty);
        set => SetValue(ClipToBoundsProperty, value);
    }

    static void OnAppearanceChanged(BindableObject bindable, object oldValue, object newValue) => ((SfAvatarView)bindable).Update();

    void Update()
    {
        image.Source = ImageSource;
        image.Aspect = Aspect;
        border.StrokeShape = new RoundRectangle { CornerRadius = CornerRadius };
        border.Stroke = Stroke;
        border.StrokeThickness = StrokeThickness;
    }
}
