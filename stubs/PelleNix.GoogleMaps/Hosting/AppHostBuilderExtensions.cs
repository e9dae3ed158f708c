// Stand-in for PelleNix.GoogleMaps (the real library is not available here): registering the map with the app.
using Microsoft.Maui.Hosting;
using PelleNix.GoogleMaps.Android.Factories;

namespace PelleNix.GoogleMaps.Hosting;

public class PlatformConfig
{
    /// <summary>Turns pin icons into the platform's images.</summary>
    public IBitmapDescriptorFactory BitmapDescriptorFactory { get; set; }
}

public static class AppHostBuilderExtensions
{
    /// <summary>
    /// Adds the map to the app. Map is a plain view here, with no native map, so there is no
    /// handler to register and no icon to draw.
    /// </summary>
    public static MauiAppBuilder UseGoogleMaps(this MauiAppBuilder builder, PlatformConfig config = null)
    {
        return builder;
    }
}
