/*
 * A pinch multiplies CurrentZoom by the gesture's running scale factor and clamps it to
 * MinZoom..MaxZoom. The change callback then copies the result into the image's Scale. Only
 * Running updates count; start and end events change nothing.
 */
namespace PelleNix.Core.Widgets;

/// <summary>
/// An image that can be pinched to zoom between MinZoom and MaxZoom; CurrentZoom is the scale.
/// </summary>
public class ZoomImageView : Image
{
    public static readonly BindableProperty MinZoomProperty = BindableProperty.Create(nameof(MinZoom), typeof(double), typeof(ZoomImageView), 1d);
    public static readonly BindableProperty MaxZoomProperty = BindableProperty.Create(nameof(MaxZoom), typeof(double), typeof(ZoomImageView), 4d);
    /// <summary>
    /// Any change is copied straight into Scale, so a value set from code is applied without the
    /// pinch's clamping.
    /// </summary>
    public static readonly BindableProperty CurrentZoomProperty = BindableProperty.Create(nameof(CurrentZoom), typeof(double), typeof(ZoomImageView), 1d,
        propertyChanged: (bindable, _, newValue) => ((ZoomImageView)bindable).Scale = (double)newValue);

    public double MinZoom { get => (double)GetValue(MinZoomProperty); set => SetValue(MinZoomProperty, value); }
    public double MaxZoom { get => (double)GetValue(MaxZoomProperty); set => SetValue(MaxZoomProperty, value); }
    public double CurrentZoom { get => (double)GetValue(CurrentZoomProperty); set => SetValue(CurrentZoomProperty, value); }

    public ZoomImageView()
    {
        var pinch = new PinchGestureRecognizer();
        pinch.PinchUpdated += (_, e) =>
        {
            if (e.Status == GestureStatus.Running)
            {
                // Each update multiplies the current zoom, so 2 × 1.1 gives 2.2, and 3.8 × 1.1 =
                // 4.18 is clamped to 4. Math.Clamp throws if MinZoom exceeds MaxZoom.
                CurrentZoom = Math.Clamp(CurrentZoom * e.Scale, MinZoom, MaxZoom);
            }
        };
        GestureRecognizers.Add(pinch);
    }
}
