/*
 * Holds a list of video upload records with a total count beside it.
 */
namespace SylaLor.Entities.ResponseEntity
{
    public class CameraCloudRespone
    {
        public int TotalCount { get; set; }
        public List<VideoUploadInfoResponse> Data { get; set; }
    }
}
