/*
 * Holds one row of a fuel summary report for a vehicle and date: distance, machine-on, activity
 * and machine-on-stop minutes, pour and suck counts and totals, first and last litres, consumption
 * and several norm figures. Every value is stored as set, and nothing here derives one from
 * another.
 */
namespace SylaLor.Entities.ResponseEntity
{
    public class FuelsSummariesResponse
    {
        /// <summary>
        /// RowNumber and OrderNumber are separate ints, and each is filled independently by the
        /// caller.
        /// </summary>
        public int RowNumber { get; set; }
        public DateTime Date { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public double TotalKmGps { get; set; }
        public int MinuteOfMachineOn { get; set; }
        public int ActivityTime { get; set; }
        public int MinuteOfMachineOnStop { get; set; }
        public int PourCount { get; set; }
        public int SuckCount { get; set; }
        public double PourTotal { get; set; }
        public double SuckTotal { get; set; }
        public double FirstLits { get; set; }
        public double LastLits { get; set; }
        public double LiterConsumable { get; set; }
        public double NormsOfGasonline { get; set; }
        public double RealNormsOfGasonline { get; set; }
        public double RealNormsOfGasMachineOn { get; set; }
        public double RealNormsOfGasonlineMachineOn { get; set; }
        public int OrderNumber { get; set; }
        public string VehiclePlate { get; set; }
        public long FK_VehicleID { get; set; }
        public string PrivateCode { get; set; }
    }
}
