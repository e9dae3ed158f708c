/*
 * Carries a channel category's code and name, with the user, company and language it is added
 * under.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class AddCameraChannelCategoryRequest
    {
        public string ChannelCategoryCode { get; set; }
        public string ChannelCategoryName { get; set; }
        public Guid UserID { get; set; }
        public int CompanyID { get; set; }
        public int LanguageID { get; set; }
    }
}
