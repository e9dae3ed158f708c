/*
 * Pairs an integer id with an insurance category name.
 */
namespace SylaLor.Entities.ResponseEntity
{
    public class InsuranceTypeResponse
    {
        public int Id { get; set; }
        public string CategoryName { get; set; }
    }
}
