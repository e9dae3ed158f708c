namespace SylaLor.Entities.RequestEntity
{
    public class SwipeCardRequest
    {
    }
}
