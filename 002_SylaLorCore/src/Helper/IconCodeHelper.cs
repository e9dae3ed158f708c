using SylaLor.Core.Constants;
using SylaLor.Core.Extension;
using SylaLor.Entities.ResponseEntity;

namespace SylaLor.Core.Helper
{
    public static class IconCodeHelper
    {
        /// <summary>
        /// Driving limits in minutes: continuous driving and driving in a day.
        /// </summary>
        private const int ContinuousLimit = 240;
        private const int DayLimit = 600;

        /// <summary>
        /// How long before a driving limit the marker warns that it is near.
        /// </summary>
        private const int WarningBefore = 30;

        /// <summary>
        /// The map marker image of a vehicle: the GSM warning when it no longer reports, the
        /// lost-GPS image when its position is stale, blue while moving (with the driving-time
        /// images when a limit is near or passed, unless the company hides them), blue-grey when
        /// parked with the engine on, grey when parked with the engine off.
        /// </summary>
        public static string GetMarkerResource(VehicleOnline vehicle)
        {
            if (StateVehicleExtension.IsLostGSM(vehicle.VehicleTime))
            {
                return ImageConstants.CAR_WARN;
            }
            if (StateVehicleExtension.IsLostGPS(vehicle.GPSTime, vehicle.VehicleTime))
            {
                return ImageConstants.IC_LOST_GPS;
            }
            if (vehicle.Velocity > 0)
            {
                var show10H = !CompanyConfigurationHelper.HideDriverViolate10HIconOnline;
                var show4H = !CompanyConfigurationHelper.HideDriverViolateIconOnline;
                if (show10H && vehicle.MinutesOfDrivingTimeInDay > DayLimit)
                {
                    return ImageConstants.CAR_BLUE_DRIVEAFTER10H;
                }
                if (show4H && vehicle.MinutesOfDrivingTimeContinuous > ContinuousLimit)
                {
                    return ImageConstants.CAR_BLUE_DRIVEAFTER4H;
                }
                if (show10H && vehicle.MinutesOfDrivingTimeInDay > DayLimit - WarningBefore)
                {
                    return ImageConstants.CAR_BLUE_DRIVEBEFORE10H;
                }
                if (show4H && vehicle.MinutesOfDrivingTimeContinuous > ContinuousLimit - WarningBefore)
                {
                    return ImageConstants.CAR_BLUE_DRIVEBEFORE4H;
                }
                return ImageConstants.CAR_BLUE;
            }
            return StateVehicleExtension.IsEngineOn(vehicle.State) ? ImageConstants.CAR_BLUE_GREY : ImageConstants.CAR_GREY;
        }
    }
}
