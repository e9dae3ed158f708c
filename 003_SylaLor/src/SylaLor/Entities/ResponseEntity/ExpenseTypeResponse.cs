/*
 * Describes an expense category: its Guid, name, a double Fee and two flags, HasLandmark and
 * HasPhoto.
 */
namespace SylaLor.Entities.ResponseEntity
{
    public class ExpenseTypeResponse
    {
        public Guid ID { get; set; }
        public bool HasLandmark { get; set; }
        public bool HasPhoto { get; set; }
        public string Name { get; set; }
        public double Fee { get; set; }
    }
}
