/*
 * Pairs a paper category Guid with its integer type and name.
 */
namespace SylaLor.Entities.ResponseEntity
{
    public class PaperTypeResponse
    {
        public Guid Id { get; set; }
        public int PaperCategoryType { get; set; }
        public string PaperName { get; set; }
    }
}
