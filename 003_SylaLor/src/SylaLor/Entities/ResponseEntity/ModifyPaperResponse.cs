/*
 * Returns the Guid of a paper record together with an ErrorMessenger text.
 */
namespace SylaLor.Entities.ResponseEntity
{
    public class ModifyPaperResponse
    {
        public Guid PK_PaperInfoID { get; set; }
        public string ErrorMessenger { get; set; }
    }
}
