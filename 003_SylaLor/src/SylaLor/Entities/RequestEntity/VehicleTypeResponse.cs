/*
 * Gives a vehicle type's name, icon type and integer id.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class VehicleTypeResponse
    {
        public string Name { get; set; }
        public string IconType { get; set; }
        public int Id { get; set; }
    }
}
