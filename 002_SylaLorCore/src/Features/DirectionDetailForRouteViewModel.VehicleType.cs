namespace SylaLor.Core.Features
{
    public partial class DirectionDetailForRouteViewModel
    {
        /// <summary>
        /// The vehicle type picked on the vehicle type page.
        /// </summary>
        public override void OnNavigatedParameter(NavigationParameters parameters)
        {
            base.OnNavigatedParameter(parameters);
            if (parameters != null && parameters.TryGetValue("VehicleType", out VehicleTypeModel vehicleType) && vehicleType is not null)
            {
                SelectedVehicleType = vehicleType;
            }
        }
    }
}
