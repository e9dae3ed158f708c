/*
 * Draws a progress ring in a GraphicsView and places the rounded percentage in a label over it.
 * RingDrawable keeps the control itself and reads its properties on every draw. Changes to the
 * percentage, minimum, color, line size or margin call Redraw, which invalidates the view so Draw
 * runs again. BackgroundSize sets both the width and the height of the drawing through bindings.
 */
using PelleNix.Core.Styles;

namespace SylaLor.Core.Widgets;

/// <summary>
/// A ring of BackgroundSize whose arc, drawn clockwise from the top in PBarColor, covers
/// Percentage of the circle (never less than PBarMinValue), with the percentage written in the
/// middle.
/// </summary>
public class CirclePercentageBar : ContentView
{
    public static readonly BindableProperty PercentageProperty = BindableProperty.Create(nameof(Percentage), typeof(double), typeof(CirclePercentageBar), 0d,
        propertyChanged: (bindable, _, _) => ((CirclePercentageBar)bindable).Redraw());
    public static readonly BindableProperty PBarMinValueProperty = BindableProperty.Create(nameof(PBarMinValue), typeof(double), typeof(CirclePercentageBar), 0d,
        propertyChanged: (bindable, _, _) => ((CirclePercentageBar)bindable).Redraw());
    public static readonly BindableProperty PBarColorProperty = BindableProperty.Create(nameof(PBarColor), typeof(Color), typeof(CirclePercentageBar), AppColors.PrimaryColor,
        propertyChanged: (bindable, _, _) => ((CirclePercentageBar)bindable).Redraw());
    public static readonly BindableProperty LineSizeProperty = BindableProperty.Create(nameof(LineSize), typeof(double), typeof(CirclePercentageBar), 2d,
        propertyChanged: (bindable, _, _) => ((CirclePercentageBar)bindable).Redraw());
    public static readonly BindableProperty PBMarginSizeProperty = BindableProperty.Create(nameof(PBMarginSize), typeof(double), typeof(CirclePercentageBar), 0d,
        propertyChanged: (bindable, _, _) => ((CirclePercentageBar)bindable).Redraw());
    /// <summary>
    /// Not hooked to Redraw; it sizes the ring through the width and height bindings.
    /// </summary>
    public static readonly BindableProperty BackgroundSizeProperty = BindableProperty.Create(nameof(BackgroundSize), typeof(double), typeof(CirclePercentageBar), Dimens.ImageIconXl);
    public static readonly BindableProperty TextSizeProperty = BindableProperty.Create(nameof(TextSize), typeof(double), typeof(CirclePercentageBar), Dimens.TextCaption);

    private readonly GraphicsView ring = new();

    public double Percentage { get => (double)GetValue(PercentageProperty); set => SetValue(PercentageProperty, value); }
    public double PBarMinValue { get => (double)GetValue(PBarMinValueProperty); set => SetValue(PBarMinValueProperty, value); }
    public Color PBarColor { get => (Color)GetValue(PBarColorProperty); set => SetValue(PBarColorProperty, value); }
    /// <summary>
    /// The thickness of the ring.
    /// </summary>
    public double LineSize { get => (double)GetValue(LineSizeProperty); set => SetValue(LineSizeProperty, value); }
    /// <summary>
    /// The gap between the ring and the edge of the view.
    /// </summary>
    public double PBMarginSize { get => (double)GetValue(PBMarginSizeProperty); set => SetValue(PBMarginSizeProperty, value); }
    public double BackgroundSize { get => (double)GetValue(BackgroundSizeProperty); set => SetValue(BackgroundSizeProperty, value); }
    public double TextSize { get => (double)GetValue(TextSizeProperty); set => SetValue(TextSizeProperty, value); }

    public CirclePercentageBar()
    {
        ring.Drawable = new RingDrawable(this);
        ring.SetBinding(WidthRequestProperty, new Binding(nameof(BackgroundSize), source: this));
        ring.SetBinding(HeightRequestProperty, new Binding(nameof(BackgroundSize), source: this));

        var text = new Label { HorizontalOptions = LayoutOptions.Center, VerticalOptions = LayoutOptions.Center, TextColor = AppColors.TextPrimaryColor };
        // Shows the raw Percentage: with Percentage 3 and PBarMinValue 5 the text reads 3% while
        // the arc covers 5%.
        text.SetBinding(Label.TextProperty, new Binding(nameof(Percentage), source: this, stringFormat: "{0:0}%"));
        text.SetBinding(Label.FontSizeProperty, new Binding(nameof(TextSize), source: this));

        // The label sits over the ring in the same grid cell.
        Content = new Grid { Children = { ring, text } };
    }

    private void Redraw() => ring.Invalidate();

    /// <summary>
    /// Holds the control, not its values, so each Draw uses whatever the properties hold at that
    /// moment.
    /// </summary>
    private class RingDrawable(CirclePercentageBar bar) : IDrawable
    {
        public void Draw(ICanvas canvas, RectF dirtyRect)
        {
            // The stroke is centered on the path, so the ellipse is pulled in by half the line
            // plus the margin: LineSize 2 and PBMarginSize 0 give an inset of 1, and the stroke
            // reaches exactly to the edge.
            var inset = (float)(bar.PBMarginSize + bar.LineSize / 2);
            var rect = dirtyRect.Inflate(-inset, -inset);
            canvas.StrokeSize = (float)bar.LineSize;
            // The full grey track is drawn first, then the colored arc over it.
            canvas.StrokeColor = AppColors.Grey10;
            canvas.DrawEllipse(rect);

            // The minimum lifts small values, then the value is kept within 0–100 and turned into
            // a fraction: Percentage 25 with minimum 0 gives 0.25, and Percentage 140 gives 1.
            var share = Math.Clamp(Math.Max(bar.Percentage, bar.PBarMinValue), 0, 100) / 100;
            // At zero only the grey track is drawn.
            if (share <= 0) return;
            // The arc starts at the top, 90, and ends at 90 minus the share of 360, drawn
            // clockwise and left open: a share of 0.25 ends at 0, three o'clock, which is a
            // quarter ring.
            canvas.StrokeColor = bar.PBarColor;
            // Angles run counter-clockwise from three o'clock, so 90 is the top.
            canvas.DrawArc(rect, 90, (float)(90 - share * 360), true, false);
        }
    }
}
