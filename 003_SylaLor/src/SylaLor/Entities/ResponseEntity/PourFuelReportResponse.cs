/*
 * One row of a fuel change report: start time, a double ChangingFuel, a FuelStatus text, the
 * address and the vehicle plate.
 */
namespace SylaLor.Entities.ResponseEntity
{
    public class PourFuelReportResponse
    {
        public int OrderNumber { get; set; }
        public DateTime StartTime { get; set; }
        public double ChangingFuel { get; set; }
        public string FuelStatus { get; set; }
        public string CurrentAddress { get; set; }
        public string VehiclePlate { get; set; }
    }
}
