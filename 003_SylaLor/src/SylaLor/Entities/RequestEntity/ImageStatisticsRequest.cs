namespace SylaLor.Entities.RequestEntity
{
    public class ImageStatisticsRequest
    {
    }
}
