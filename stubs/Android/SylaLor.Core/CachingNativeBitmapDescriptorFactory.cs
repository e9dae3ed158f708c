// Stands in for the Android factory that turns map pin icons into cached native bitmaps.
using PelleNix.GoogleMaps.Android.Factories;

namespace SylaLor.Core.Platforms.Android;

/// <summary>
/// The map's pin icon factory. There is no native map here, so there is no native bitmap to make
/// or cache.
/// </summary>
public sealed class CachingNativeBitmapDescriptorFactory : IBitmapDescriptorFactory
{
}
