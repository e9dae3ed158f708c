/*
 * One fuel chart sample: time, GPS velocity, machine status, km and a nullable fuel reading that
 * may be absent.
 */
namespace SylaLor.Entities.ResponseEntity
{
    public class FuelChartReportResponse
    {
        public DateTime Time { get; set; }
        public int VelocityGPS { get; set; }
        public bool MachineStatus { get; set; }
        public double Km { get; set; }
        public double? Fuel { get; set; }
    }
}
