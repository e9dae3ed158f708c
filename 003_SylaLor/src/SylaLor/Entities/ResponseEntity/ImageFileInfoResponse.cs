/*
 * Describes one stored image file by its name, its URL and its size as a long.
 */
namespace SylaLor.Entities.ResponseEntity
{
    public class ImageFileInfoResponse
    {
        public string FileName { get; set; }
        public string FileUrl { get; set; }
        public long FileSize { get; set; }
    }
}
