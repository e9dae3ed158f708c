/*
 * Names one delivery history entry by Guid, with the company and acting user.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class DeliveryHistoryDeleteRequest
    {
        public int CompanyID { get; set; }
        public Guid PK_DeliveryHistoryID { get; set; }
        public Guid UserID { get; set; }
    }
}
