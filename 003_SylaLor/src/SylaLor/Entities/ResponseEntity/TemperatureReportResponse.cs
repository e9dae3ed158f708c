/*
 * One row of a temperature report for a vehicle: start and end times and addresses, km, the sensor
 * count as an int and as a string, a double temperature and a preformatted date string.
 */
namespace SylaLor.Entities.ResponseEntity
{
    public class TemperatureReportResponse
    {
        public int OrderNumber { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public double Kilometer { get; set; }
        public int NumberOfSensors { get; set; }
        /// <summary>
        /// NumberOfSensorsSTR is kept apart from NumberOfSensors, and nothing here derives one from
        /// the other.
        /// </summary>
        public string NumberOfSensorsSTR { get; set; }
        public double Temperature { get; set; }
        public string StartAddress { get; set; }
        public string EndAddress { get; set; }
        public long FK_VehicleID { get; set; }
        public string PrivateCode { get; set; }
        public string VehiclePlate { get; set; }
        public string ShowDateDetailSTR { get; set; }
    }
}
