// Stand-in for PelleNix.GoogleMaps (the real library is not available here): the map styles.
namespace PelleNix.GoogleMaps;

/// <summary>The map style; the app stores it as an int (0 normal, 2 hybrid).</summary>
public enum MapType
{
    Normal = 0,
    Satellite = 1,
    Hybrid = 2
}
