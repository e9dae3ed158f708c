/*
 * Describes a support category by its code, name, Guid, integer Flags, app icon and a byte
 * OrderNo.
 */
namespace SylaLor.Entities.ResponseEntity
{
    public class SupportCategoryResponse
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public Guid ID { get; set; }
        public int Flags { get; set; }
        public string IconApp { get; set; }
        public byte OrderNo { get; set; }
    }
}
