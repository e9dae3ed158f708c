/*
 * One row of an activity detail report: the date, start and end times and total time, fuel at
 * start and end with litres used, GPS and mechanical kilometres, norm values, a type name and data
 * type string, and start and end addresses.
 */
namespace SylaLor.Entities.ResponseEntity
{
    public class ActivityDetailsResponse
    {
        public int OrderNumber { get; set; }
        public DateTime Date { get; set; }
        /// <summary>
        /// StartTimes and EndTimes are TimeSpans, so the calendar day comes only from Date.
        /// </summary>
        public TimeSpan StartTimes { get; set; }
        public TimeSpan EndTimes { get; set; }
        public TimeSpan TotalTimes { get; set; }
        public double StartFuel { get; set; }
        public double EndFuel { get; set; }
        public double LittersOfGas { get; set; }
        public double TotalKm { get; set; }
        public double KmOfMechanical { get; set; }
        public double ConstantNorms { get; set; }
        public double Norms { get; set; }
        public string NameType { get; set; }
        public string PrivateCode { get; set; }
        public string StartAddress { get; set; }
        public string EndAddress { get; set; }
        public string DataTypeStr { get; set; }
    }
}
