/*
 * Aggregates fleet-wide distance, driving time, vehicle counts and summed violation counts,
 * deriving the vehicle total and driving hours.
 */
namespace SylaLor.Core.Features
{
    public class DashboardModel
    {
        public double SumTotalKmGps { get; set; }
        public int TotalMinutesDriving { get; set; }
        public int CountVehicleActive { get; set; }
        public int CountVehicleInactive { get; set; }
        public int TotalViolation { get; set; }
        public int SumCountOverSpeed { get; set; }
        public int SumCountSuddenAccelerations { get; set; }
        public int SumCountSuddenDecelerations { get; set; }
        public int SumCountTurnQuickly { get; set; }
        public int SumCountDrivingTimeContinuous4h { get; set; }
        public int SumCountDrivingTimeInDay10h { get; set; }
        public int TotalVehicle => CountVehicleActive + CountVehicleInactive;
        /// <summary>
        /// The 60d divisor forces floating-point division: 90 minutes gives 1.5, where integer
        /// division would give 1.
        /// </summary>
        public double TotalMinutesDrivingView => TotalMinutesDriving / 60d;
    }
}
