// Stand-in for PelleNix.GoogleMaps (the real library is not available here): the icon factory's contract.
namespace PelleNix.GoogleMaps.Android.Factories;

/// <summary>
/// Marks a factory that turns pin icons into the platform's images. There is no native map here,
/// so the contract has no platform method.
/// </summary>
public interface IBitmapDescriptorFactory
{
}
