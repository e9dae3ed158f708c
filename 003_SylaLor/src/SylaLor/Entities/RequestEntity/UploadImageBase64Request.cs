namespace SylaLor.Entities.RequestEntity
{
    public class UploadImageBase64Request
    {
        public Guid UserID { get; set; }
        public string FileName { get; set; }
        /// <summary>
        /// A PNG or JPEG image in base64, with or without a "data:image/...;base64," prefix.
        /// </summary>
        public string ImageBase64 { get; set; }
    }
}
