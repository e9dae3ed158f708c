/*
 * Draws a row of star polygons and maps Value onto how many of them are filled. Changing ItemCount
 * or ItemSize rebuilds every star through BuildStars, which ends by repainting. Changes to Value
 * or the colours only repaint, through UpdateStars. A tap writes Value, which fires the repaint.
 */
using Microsoft.Maui.Controls.Shapes;
using PelleNix.Core.Styles;

namespace PelleNix.Core.Widgets;

/// <summary>
/// A row of ItemCount stars, the first Value of them filled with RatedFillColor and the rest with
/// UnRatedFillColor. Unless IsReadOnly, tapping a star sets Value to its number (1 for the first).
/// </summary>
public class RatingView : ContentView
{
    /// <summary>
    /// TwoWay, so a tapped rating reaches a bound view model; fractional values are allowed and are
    /// rounded only when painting.
    /// </summary>
    public static readonly BindableProperty ValueProperty = BindableProperty.Create(nameof(Value), typeof(double), typeof(RatingView), 0d, BindingMode.TwoWay,
        propertyChanged: (bindable, _, _) => ((RatingView)bindable).UpdateStars());
    public static readonly BindableProperty ItemCountProperty = BindableProperty.Create(nameof(ItemCount), typeof(int), typeof(RatingView), 5,
        propertyChanged: (bindable, _, _) => ((RatingView)bindable).BuildStars());
    public static readonly BindableProperty ItemSizeProperty = BindableProperty.Create(nameof(ItemSize), typeof(float), typeof(RatingView), 24f,
        propertyChanged: (bindable, _, _) => ((RatingView)bindable).BuildStars());
    public static readonly BindableProperty ItemSpacingProperty = BindableProperty.Create(nameof(ItemSpacing), typeof(float), typeof(RatingView), 4f,
        propertyChanged: (bindable, _, newValue) => ((RatingView)bindable).stars.Spacing = (float)newValue);
    public static readonly BindableProperty IsReadOnlyProperty = BindableProperty.Create(nameof(IsReadOnly), typeof(bool), typeof(RatingView), false);
    public static readonly BindableProperty RatedFillColorProperty = BindableProperty.Create(nameof(RatedFillColor), typeof(Color), typeof(RatingView), AppColors.YellowColor,
        propertyChanged: (bindable, _, _) => ((RatingView)bindable).UpdateStars());
    public static readonly BindableProperty UnRatedFillColorProperty = BindableProperty.Create(nameof(UnRatedFillColor), typeof(Color), typeof(RatingView), AppColors.GrayColor,
        propertyChanged: (bindable, _, _) => ((RatingView)bindable).UpdateStars());
    public static readonly BindableProperty StrokeColorProperty = BindableProperty.Create(nameof(StrokeColor), typeof(Color), typeof(RatingView), AppColors.Transparent,
        propertyChanged: (bindable, _, _) => ((RatingView)bindable).UpdateStars());

    /// <summary>
    /// Starts at 4 to match ItemSpacing's default, since its change callback does not run for the
    /// default.
    /// </summary>
    private readonly HorizontalStackLayout stars = new() { Spacing = 4 };

    public double Value { get => (double)GetValue(ValueProperty); set => SetValue(ValueProperty, value); }
    public int ItemCount { get => (int)GetValue(ItemCountProperty); set => SetValue(ItemCountProperty, value); }
    public float ItemSize { get => (float)GetValue(ItemSizeProperty); set => SetValue(ItemSizeProperty, value); }
    public float ItemSpacing { get => (float)GetValue(ItemSpacingProperty); set => SetValue(ItemSpacingProperty, value); }
    public bool IsReadOnly { get => (bool)GetValue(IsReadOnlyProperty); set => SetValue(IsReadOnlyProperty, value); }
    public Color RatedFillColor { get => (Color)GetValue(RatedFillColorProperty); set => SetValue(RatedFillColorProperty, value); }
    public Color UnRatedFillColor { get => (Color)GetValue(UnRatedFillColorProperty); set => SetValue(UnRatedFillColorProperty, value); }
    public Color StrokeColor { get => (Color)GetValue(StrokeColorProperty); set => SetValue(StrokeColorProperty, value); }

    public RatingView()
    {
        Content = stars;
        BuildStars();
    }

    private void BuildStars()
    {
        // Clears first so a rebuild replaces the old stars instead of adding to them; an ItemCount
        // of zero or less leaves the row empty.
        stars.Clear();
        for (var i = 1; i <= ItemCount; i++)
        {
            // A copy made each iteration: without it the lambda would capture the single loop
            // variable, and every star would set Value to ItemCount + 1.
            var number = i;
            var star = new Polygon { Points = StarPoints(ItemSize), StrokeThickness = 1, WidthRequest = ItemSize, HeightRequest = ItemSize };
            star.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command(() =>
                {
                    // IsReadOnly is read at tap time, so switching it needs no rebuild.
                    if (!IsReadOnly) Value = number;
                })
            });
            stars.Add(star);
        }
        UpdateStars();
    }

    private void UpdateStars()
    {
        for (var i = 0; i < stars.Count; i++)
        {
            // The cast holds because BuildStars adds only polygons.
            var star = (Polygon)stars[i];
            // Math.Round uses banker's rounding here: a Value of 3.4 fills three stars, 3.5 fills
            // four and 2.5 fills two.
            star.Fill = i < Math.Round(Value) ? RatedFillColor : UnRatedFillColor;
            star.Stroke = StrokeColor;
        }
    }

    /// <summary>
    /// The ten corners of a five-pointed star that fits a square of the given size, first point up.
    /// </summary>
    private static PointCollection StarPoints(double size)
    {
        var points = new PointCollection();
        var center = size / 2;
        for (var i = 0; i < 10; i++)
        {
            // Even points lie on the outer radius, which is half the size, and odd points on an
            // inner radius 0.4 times that.
            var radius = i % 2 == 0 ? center : center * 0.4;
            // Steps of 36 degrees starting at -90 degrees, so point 0 is straight up. Size 24
            // gives centre 12, a first point at (12, 0) and an inner radius of 4.8.
            var angle = Math.PI / 5 * i - Math.PI / 2;
            points.Add(new Point(center + radius * Math.Cos(angle), center + radius * Math.Sin(angle)));
        }
        return points;
    }
}
