namespace SylaLor.Entities.ResponseEntity
{
    public class CategoryResponse
    {
    }
}
