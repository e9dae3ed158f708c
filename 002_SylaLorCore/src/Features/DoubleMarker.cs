/*
 * Builds a pair of map pins for one online vehicle: a car icon and a plate label drawn from a
 * view, both at the vehicle's coordinates. DrawMarker replaces both pins on each call and returns
 * the same instance so the call can be chained, and both pins are set through SetProperty.
 */
namespace SylaLor.Core.Features
{
    using PelleNix.Entities.Models;
    using PelleNix.GoogleMaps;
    using SylaLor.Core.Extension;
    using SylaLor.Core.Widgets;
    using SylaLor.Entities.ResponseEntity;
    using Microsoft.Maui.Graphics;

    public class DoubleMarker : BaseModel
    {
        public Pin mPlate;
        private Pin mCar;

        public Pin Plate
        {
            get => mPlate; set => SetProperty(ref mPlate, value);
        }

        public Pin Car
        {
            get => mCar; set => SetProperty(ref mCar, value);
        }

        public DoubleMarker DrawMarker(VehicleOnline vehicle)
        {
            // Rotation is zero when the GPS-lost check holds; otherwise it is Direction times 45,
            // so Direction 2 gives 90.
            Car = new Pin
            {
                Position = new Position(vehicle.Lat, vehicle.Lng),
                Label = vehicle.VehiclePlate,
                Anchor = new Point(0.5, 0.5),
                Icon = BitmapDescriptorFactory.FromResource(vehicle.IconImage),
                Tag = vehicle.VehiclePlate,
                Rotation = StateVehicleExtension.IsLostGPSIcon(vehicle.GPSTime, vehicle.VehicleTime) ? 0 : vehicle.Direction * 45
            };
            // The Plate suffix on the Tag tells this pin apart from the car pin, which has the
            // same label and position; the vertical anchor of 2.5, against the car's 0.5, offsets
            // the label from the car icon.
            Plate = new Pin
            {
                Position = new Position(vehicle.Lat, vehicle.Lng),
                Label = vehicle.VehiclePlate,
                Icon = BitmapDescriptorFactory.FromView(() => new PinInfowindowView(vehicle.PrivateCode), null),
                Anchor = new Point(0.5, 2.5),
                Tag = vehicle.VehiclePlate + "Plate"
            };
            return this;
        }
    }
}
