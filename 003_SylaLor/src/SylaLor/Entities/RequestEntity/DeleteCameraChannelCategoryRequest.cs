/*
 * Names the channel to delete, with the acting user and company.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class DeleteCameraChannelCategoryRequest
    {
        public int ChannelId { get; set; }
        public Guid UserID { get; set; }
        public int CompanyID { get; set; }
    }
}
