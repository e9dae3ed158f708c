using Microsoft.Maui.Devices.Sensors;
using PelleNix.GoogleMaps;

namespace SylaLor.Core.Features
{
    public partial class ModifyDeliveryPhotoViewModel
    {
        /// <summary>
        /// The device is at the delivery point when its position lies within the chosen point's
        /// radius (metres; 100 when the point has none). Without a device position it is not.
        /// </summary>
        private void CheckIsAtDeliveryPoint()
        {
            if (CurrentLocation.Equals(default(Position)) || SelectedLocation is null)
            {
                IsAtDeliveryPoint = false;
                return;
            }
            var metres = Location.CalculateDistance(CurrentLocation.Latitude, CurrentLocation.Longitude, SelectedLocation.Lat, SelectedLocation.Lng, DistanceUnits.Kilometers) * 1000;
            IsAtDeliveryPoint = metres <= (SelectedLocation.Radius ?? 100);
        }
    }
}
