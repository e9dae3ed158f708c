/*
 * One vehicle-day row of an activity summary: the date, times held as TimeSpan, GPS and mechanical
 * kilometres as float, stop and air-conditioning counts, and the Vmax and Varg figures.
 */
namespace SylaLor.Entities.ResponseEntity
{
    public class ActivitySummariesResponse
    {
        public int OrderNumber { get; set; }
        public string VehiclePlate { get; set; }
        public string NameType { get; set; }
        public DateTime FK_Date { get; set; }
        public TimeSpan StartTimes { get; set; }
        public TimeSpan EndTimes { get; set; }
        public TimeSpan ActivityTimes { get; set; }
        public TimeSpan TotalTimeStops { get; set; }
        public float TotalKmGps { get; set; }
        public float KmOfMechanical { get; set; }
        public int StopCount { get; set; }
        public int MinutesOfAirConditioningOn { get; set; }
        public int Vmax { get; set; }
        public int Varg { get; set; }
        /// <summary>
        /// The Join* members are strings that sit beside the typed FK_Date and TimeSpan members
        /// with matching names.
        /// </summary>
        public string JoinFK_Date { get; set; }
        public string JoinStartTimes { get; set; }
        public string JoinEndTimes { get; set; }
        public string JoinActivityTimes { get; set; }
        public string JoinTotalTimeStops { get; set; }
    }
}
