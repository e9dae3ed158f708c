/*
 * One temperature chart sample: time, GPS velocity, machine status, km and a nullable float
 * temperature that is absent when no reading is set.
 */
namespace SylaLor.Entities.ResponseEntity
{
    public class TemperatureReportChartResponse
    {
        public DateTime Time { get; set; }
        public int VelocityGPS { get; set; }
        public bool MachineStatus { get; set; }
        public double Km { get; set; }
        public float? Temperature { get; set; }
    }
}
