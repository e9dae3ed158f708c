/*
 * Configures the find-by-route tab's map: hides its built-in buttons and gestures, then centres it
 * on the saved position and zoom.
 */
using PelleNix.Core.Styles;
using SylaLor.Core.Helper;

namespace SylaLor.Core.Features;
/// <summary>
/// View of the find-by-route tab
/// </summary>
public partial class FindByRouteTab
{
    /// <summary>
    /// Create a new object
    /// </summary>

    public FindByRouteTab()
    {
        // Runs first because it creates the map control the next lines configure.
        InitializeComponent();

        map.UiSettings.MapToolbarEnabled = false;
        map.UiSettings.ZoomControlsEnabled = false;
        map.UiSettings.ZoomControlsEnabled = false;
        map.UiSettings.MyLocationButtonEnabled = false;
        map.UiSettings.RotateGesturesEnabled = false;

        // Settings values are read once, when the tab is constructed.
        map.InitialCameraUpdate = PelleNix.GoogleMaps.CameraUpdateFactory.NewPositionZoom(
           new PelleNix.GoogleMaps.Position(MobileUserSettingHelper.LatCurrentScreenMap,
                                             MobileUserSettingHelper.LngCurrentScreenMap),
                                             MobileUserSettingHelper.Mapzoom);

    }
}
