namespace SylaLor.Entities.ResponseEntity
{
    /// <summary>
    /// Display options of a vehicle.
    /// </summary>
    public class VehicleConfig
    {
        public bool IsShowTemperature { get; set; }
    }
}
