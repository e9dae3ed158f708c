/*
 * Holds a contract's heading and term text along with its list of item categories.
 */
namespace SylaLor.Entities.ResponseEntity
{
    public class ContractDetailResponse
    {
        public string HeadTitle { get; set; }
        public string Term { get; set; }
        public List<ContractItemCategory> ItemCategoriesModel { get; set; }
    }
}
