/*
 * A generic category entry with an integer id, a code and a name.
 */
namespace SylaLor.Entities.ResponseEntity
{
    public class CategoryResponse
    {
        public int ID { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
    }
}
