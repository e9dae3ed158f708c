/*
 * Markup extension that yields a size as a fraction of the main display, converted from physical
 * pixels to device-independent units by dividing by Density.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Devices;
using System;

namespace PelleNix.Core.MarkupExtensions
{
    public class DeviceEdgeExtension : IMarkupExtension
    {
        public double Ratio { get; set; }

        public DeviceEdge Edge { get; set; }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            // Any Edge other than Height or Width uses the diagonal. Example: width 1080, density
            // 2.75, Ratio 0.5 gives 1080 × 0.5 / 2.75 ≈ 196.4.
            return (Edge switch
            {
                DeviceEdge.Height => DeviceDisplay.Current.MainDisplayInfo.Height,
                DeviceEdge.Width => DeviceDisplay.Current.MainDisplayInfo.Width,
                _ => Math.Sqrt(
                    DeviceDisplay.Current.MainDisplayInfo.Width * DeviceDisplay.Current.MainDisplayInfo.Width +
                    DeviceDisplay.Current.MainDisplayInfo.Height * DeviceDisplay.Current.MainDisplayInfo.Height),
            }) * Ratio / DeviceDisplay.Current.MainDisplayInfo.Density;
        }
    }
}
