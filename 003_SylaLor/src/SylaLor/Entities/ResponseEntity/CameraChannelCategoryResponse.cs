/*
 * A camera channel category with an integer id, a name and a code.
 */
namespace SylaLor.Entities.ResponseEntity
{
    public class CameraChannelCategoryResponse
    {
        public int ChannelCategoryID { get; set; }
        public string Name { get; set; }
        public string Code { get; set; }
    }
}
