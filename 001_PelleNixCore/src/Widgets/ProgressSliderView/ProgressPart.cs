namespace PelleNix.Core.Widgets.ProgressSliderView;

/// <summary>
/// One coloured segment of a segmented progress bar: its share of the bar and its colour.
/// </summary>
public class ProgressPart
{
    public double Value { get; set; }

    public Color FillColor { get; set; }
}
