using Microsoft.Maui.Devices;

namespace PelleNix.Core.MarkupExtensions;

/// <summary>
/// A size taken as a share (Ratio) of the screen's width in device-independent units, read as
/// Value. XAML binds to the shared instances: {Binding Source={x:Static
/// markup:DesignBasedOnWidthValue.MainContainerElementWidth}, Path=Value}.
/// </summary>
public class DesignBasedOnWidthValue(double ratio)
{
    /// <summary>
    /// The main card of a popup: nine tenths of the screen's width.
    /// </summary>
    public static readonly DesignBasedOnWidthValue MainContainerElementWidth = new(0.9);

    public double Ratio { get; } = ratio;

    public double Value => DeviceDisplay.Current.MainDisplayInfo.Width / DeviceDisplay.Current.MainDisplayInfo.Density * Ratio;
}
