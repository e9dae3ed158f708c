namespace SylaLor.Entities.RequestEntity
{
    public class BgtCategoryResponse
    {
    }
}
