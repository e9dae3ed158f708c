/*
 * Adds chainable setup steps to a MauiAppBuilder: UseControls maps two view types to custom
 * platform renderers and initializes LibVLC, and UseMaps enables Google Maps with a caching bitmap
 * descriptor factory.
 */
using Microsoft.Maui.Hosting;
using SylaLor.Core.Widgets;
using SylaLor.Core.Platforms.Android.Handlers;
using PelleNix.GoogleMaps.Hosting;
using PelleNix.GoogleMaps.Android;
using PelleNix.GoogleMaps.Android.Factories;
using SylaLor.Core.Platforms.Android;
using LibVLCSharp.Shared;
using Microsoft.Maui.Controls;

namespace SylaLor.Core.Handlers
{
    public static class Extensions
    {
        public static MauiAppBuilder UseControls(this MauiAppBuilder builder,
                                           bool useCompatibilityRenderers = false)
        {
            builder.ConfigureMauiHandlers(handlers =>
            {
                // Both registrations are skipped when the handler collection is null.
                if (handlers != null)
                {
                    handlers.AddHandler(typeof(MediaPlayerView), typeof(MediaPlayerViewRenderer));
                    handlers.AddHandler(typeof(TabbedPage), typeof(ExtendedTabbedPageRenderer));
                }
            });
            // Runs directly in UseControls, outside the handler-configuration callback.
            LibVLCSharp.Shared.Core.Initialize();

            return builder;
        } 
        
        public static MauiAppBuilder UseMaps(this MauiAppBuilder builder, bool useCompatibilityRenderers = false)
        {
            // The caching factory is set in the platform config so that the map setup receives it
            // through UseGoogleMaps.
            PlatformConfig platformConfig = new PlatformConfig()
            {
                BitmapDescriptorFactory = new CachingNativeBitmapDescriptorFactory(),
                };
            builder.UseGoogleMaps(platformConfig);

            return builder;
        }
    }
}
