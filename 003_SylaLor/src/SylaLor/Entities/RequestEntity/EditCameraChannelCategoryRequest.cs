/*
 * Names a channel category by ChannelID, with the name and code to save, plus the user, company
 * and language.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class EditCameraChannelCategoryRequest
    {
        public int ChannelID { get; set; }
        public Guid UserID { get; set; }
        public int CompanyID { get; set; }
        public string ChannelName { get; set; }
        public string ChannelCode { get; set; }
        public int LanguageID { get; set; }
    }
}
