/*
 * One trip: start and end addresses and times, total time, GPS and mechanical km, fuel used,
 * ConstantNorms and Norms, the vehicle plate and an IsVideoCam flag. RouteHistoryViewModel lists
 * these as its Trips.
 */
namespace SylaLor.Entities.ResponseEntity
{
    public class TransportBusinessResponse
    {
        public int OrderNumber { get; set; }
        public string StartAddress { get; set; }
        public string EndAddress { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public int TotalTime { get; set; }
        public double TotalKmGps { get; set; }
        public double KmOfPulseMechanical { get; set; }
        public double UseFuel { get; set; }
        public double ConstantNorms { get; set; }
        public double Norms { get; set; }
        public string VehiclePlate { get; set; }
        public bool IsVideoCam { get; set; }
    }
}
