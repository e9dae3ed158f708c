namespace SylaLor.Entities.RequestEntity
{
    public class ImagePreviewRequest
    {
    }
}
