/*
 * One question and guide entry of a support category, with an integer OrderNo and an Options
 * string.
 */
namespace SylaLor.Entities.ResponseEntity
{
    public class SupportDetailResponse
    {
        public Guid ID { get; set; }
        public Guid FK_SupportCategoryID { get; set; }
        public string Questions { get; set; }
        public string Guides { get; set; }
        public int OrderNo { get; set; }
        public string Options { get; set; }
    }
}
