/*
 * Holds a single VIN string, nested in VehicleDetailResponse.
 */
namespace SylaLor.Entities.ResponseEntity
{
    public class VehicleHtn
    {
        public string VIN { get; set; }
    }
}
