/*
 * Fleet dashboard totals: GPS distance, driving minutes, active and inactive vehicle counts, a
 * violation total with per-kind counts, and counts of vehicles moving, stopped, parked or without
 * signal.
 */
namespace SylaLor.Entities.ResponseEntity.Dashboard
{
    public class DashboardResponse
    {
        public double SumTotalKmGps { get; set; }
        public int TotalMinutesDriving { get; set; }
        public int CountVehicleActive { get; set; }
        public int CountVehicleInactive { get; set; }
        /// <summary>
        /// TotalViolation is held as its own value, and nothing in this type ties it to the Sum*
        /// counts below.
        /// </summary>
        public int TotalViolation { get; set; }
        public int SumCountOverSpeed { get; set; }
        public int SumCountSuddenAccelerations { get; set; }
        public int SumCountSuddenDecelerations { get; set; }
        public int SumCountTurnQuickly { get; set; }
        public int SumCountDrivingTimeContinuous4h { get; set; }
        public int SumCountDrivingTimeInDay10h { get; set; }
        public int CountVehicleMoving { get; set; }
        public int CountVehicleStopped { get; set; }
        public int CountVehicleParked { get; set; }
        public int CountVehicleLostSignal { get; set; }
    }
}
