namespace SylaLor.Entities.RequestEntity
{
    public class ImageInfoRequest
    {
    }
}
