namespace SylaLor.Entities.RequestEntity
{
    public class BookmarkLocationRequest
    {
    }
}
