/*
 * Pairs an integer id with a transport type name.
 */
namespace SylaLor.Entities.ResponseEntity
{
    public class TransportTypeResponse
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
