namespace SylaLor.Entities.ResponseEntity
{
    public class VideoUploadInfoResponse
    {
        public string Link { get; set; }
    }
}
