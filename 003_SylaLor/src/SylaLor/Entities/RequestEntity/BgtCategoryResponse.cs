/*
 * One category as a numeric ID and its display name.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class BgtCategoryResponse
    {
        public int ID { get; set; }
        public string Name { get; set; }
    }
}
