/*
 * One row of a machine-on report for a vehicle: start and end times and addresses, fuel consumed,
 * and two preformatted strings.
 */
namespace SylaLor.Entities.ResponseEntity
{
    public class MachineVehicleResponse
    {
        public int OrderNumber { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        /// <summary>
        /// NumberMinutesTurn is a string, so arithmetic on it needs parsing first.
        /// </summary>
        public string NumberMinutesTurn { get; set; }
        public double FuelConsumed { get; set; }
        public string StartAddress { get; set; }
        public string EndAddress { get; set; }
        public string VehiclePlate { get; set; }
        public string ShowDateDetailSTR { get; set; }
    }
}
