namespace SylaLor.Entities.Enums
{
    /// <summary>
    /// State of a camera video's upload to the cloud.
    /// </summary>
    public enum VideoUploadStatus
    {
        Uploaded = 1,
        Uploading = 2,
        Uploading100 = 3,
        UploadSuccess = 4,
        SDCardError = 5,
        CannotSaveToSDCard = 6,
        m4vFormatNotRecorded = 7
    }
}
