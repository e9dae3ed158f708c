/*
 * Holds the Sum-prefixed totals that match the fields of FuelsSummariesResponse, over a StartTime
 * to EndTime range for a vehicle plate. The values are stored as given, and no code here adds up
 * the rows.
 */
namespace SylaLor.Entities.ResponseEntity
{
    public class FuelsSummariesTotalResponse
    {
        public int OrderNumber { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public double SumTotalKmGps { get; set; }
        /// <summary>
        /// The minute and count sums are ints, so they hold whole numbers only, while the km, litre
        /// and norm sums are doubles.
        /// </summary>
        public int SumMinuteOfMachineOn { get; set; }
        public int SumActivityTime { get; set; }
        public int SumMinuteOfMachineOnStop { get; set; }
        public int SumPourCount { get; set; }
        public int SumSuckCount { get; set; }
        public double SumPourTotal { get; set; }
        public double SumSuckTotal { get; set; }
        public double SumFirstLits { get; set; }
        public double SumLastLits { get; set; }
        public double SumLiterConsumable { get; set; }
        public double SumNormsOfGasonline { get; set; }
        public double SumRealNormsOfGasonline { get; set; }
        public double SumRealNormsOfGasMachineOn { get; set; }
        public double SumRealNormsOfGasonlineMachineOn { get; set; }
        public string VehiclePlate { get; set; }
    }
}
