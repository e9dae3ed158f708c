/*
 * Names one alert type with its integer id.
 */
namespace SylaLor.Entities.ResponseEntity
{
    public class AlertTypeResponse
    {
        public string Name { get; set; }
        public int Id { get; set; }
    }
}
