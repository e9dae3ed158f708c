/*
 * Carries only the long ID of the upload it refers to.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class CancelUploadStatusRequest
    {
        public long UploadID { get; set; }
    }
}
