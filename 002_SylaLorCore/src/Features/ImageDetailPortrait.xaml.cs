/*
 * Portrait view that builds its XAML layout, then starts its map centred on the latitude,
 * longitude and zoom held in mobile user settings.
 */
namespace SylaLor.Core.Features
{
    public partial class ImageDetailPortrait : ContentView
    {
        public ImageDetailPortrait()
        {
            InitializeComponent();
            // Runs after InitializeComponent, which creates googleMap; the settings values apply
            // only to the first camera position.
            googleMap.InitialCameraUpdate =
                PelleNix.GoogleMaps.CameraUpdateFactory.NewPositionZoom(
                    new PelleNix.GoogleMaps.Position(Helper.MobileUserSettingHelper.LatCurrentScreenMap, Helper.MobileUserSettingHelper.LngCurrentScreenMap),
                    Helper.MobileUserSettingHelper.Mapzoom);
        }
    }
}
