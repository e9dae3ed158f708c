/*
 * Pairs an integer id with a province name.
 */
namespace SylaLor.Entities.ResponseEntity
{
    public class ProvinceResponse
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
