namespace SylaLor.Entities.ResponseEntity
{
    public class ImageStatisticsResponse
    {
    }
}
