/*
 * Holds one vehicle's dashboard figures: GPS distance, driving minutes, a total violation count
 * and a separate count for each kind of violation. All of them are plain settable properties with
 * no computation.
 */
namespace SylaLor.Entities.ResponseEntity
{
    public class DashboardDetailResponse
    {
        public long FK_VehicleID { get; set; }
        public string PrivateCode { get; set; }
        public string VehiclePlate { get; set; }
        public double TotalKmGps { get; set; }
        public double TotalMinutesDriving { get; set; }
        /// <summary>
        /// TotalViolation is its own property. Nothing here derives it from the Count fields.
        /// </summary>
        public int TotalViolation { get; set; }
        public int CountOverSpeed { get; set; }
        public int CountSuddenAccelerations { get; set; }
        public int CountSuddenDecelerations { get; set; }
        public int CountTurnQuickly { get; set; }
        public int CountDrivingTimeContinuous4h { get; set; }
        public int CountDrivingTimeInDay10h { get; set; }
    }
}
