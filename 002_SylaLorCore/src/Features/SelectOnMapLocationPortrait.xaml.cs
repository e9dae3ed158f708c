/*
 * Shows a portrait map with traffic and the built-in toolbar, zoom, my-location and rotation
 * controls off, opening on the position and zoom stored in the mobile user settings.
 */
using PelleNix.GoogleMaps;

namespace SylaLor.Core.Features;

public partial class SelectOnMapLocationPortrait : ContentView
{
	public SelectOnMapLocationPortrait()
	{
        InitializeComponent();
        // These settings must follow InitializeComponent, which assigns the map field from the
        // XAML.
        map.IsTrafficEnabled = false;
        map.UiSettings.MapToolbarEnabled = false;
        map.UiSettings.ZoomControlsEnabled = false;
        map.UiSettings.MyLocationButtonEnabled = false;
        map.UiSettings.RotateGesturesEnabled = false;
        map.InitialCameraUpdate = CameraUpdateFactory.NewPositionZoom(new Position(Helper.MobileUserSettingHelper.LatCurrent,
                                                          Helper.MobileUserSettingHelper.LngCurrent),
                                            Helper.MobileUserSettingHelper.Mapzoom);
	}
}
