/*
 * Turns map bitmap descriptors into native Android ones through the library's default factory, and
 * caches the result by descriptor Id for the life of this instance.
 */
using System.Collections.Concurrent;
using Android.Gms.Maps.Model;
using PelleNix.GoogleMaps.Android.Factories;

namespace SylaLor.Core.Platforms.Android;

public sealed class CachingNativeBitmapDescriptorFactory : IBitmapDescriptorFactory
{
    readonly ConcurrentDictionary<string, BitmapDescriptor> _cache = new();

    public BitmapDescriptor ToNative(PelleNix.GoogleMaps.BitmapDescriptor descriptor, Microsoft.Maui.IMauiContext mauiContext)
    {
        var defaultFactory = DefaultBitmapDescriptorFactory.Instance;
        
        if (!string.IsNullOrEmpty(descriptor.Id))
        {
            // The cache key is the Id alone, so a later descriptor with the same Id gets the first
            // cached image whatever its content. Concurrent first calls may each run the factory,
            // but only one result is kept.
            return _cache.GetOrAdd(descriptor.Id, _ =>
            {
                return defaultFactory.ToNative(descriptor, mauiContext);
            });
        }

        // A null or empty Id skips the cache, so the descriptor is converted again on every call.
        return defaultFactory.ToNative(descriptor, mauiContext);
    }
}
